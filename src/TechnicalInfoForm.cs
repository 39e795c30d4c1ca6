/*
 * Asks the user for the technical names that belong to a shipping name and returns them wrapped in
 * parentheses. The caller sets setShippingName and setTechInfo before showing the form; Load
 * copies the shipping name into the top label and picks the instruction text from the TechInfo
 * value. Both the OK button and the Closing handler refuse empty input with a warning, so the form
 * cannot be dismissed without text. On success each of them trims the text, stores it in
 * parentheses and sets DialogResult.OK, and getTechInfo then returns the stored value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	// Summary description for TechnicalInfoForm.

  public class TechnicalInfoForm : System.Windows.Forms.Form
	{
      private System.Windows.Forms.TextBox textBox1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button button1;
      private System.Windows.Forms.Label label2;

      /// <summary>
      /// Load acts only on 1 or 2; any other value leaves the instruction label blank.
      /// </summary>
      private int TechInfo = 0;
      private string ShipName = null;
      /// <summary>
      /// Null until a successful OK or close; afterwards the trimmed input in parentheses, at most
      /// 62 characters because the text box allows 60.
      /// </summary>
      private string tech = null;
      private string temp = null;
	  private System.ComponentModel.Container components = null;
	  
	  //*****************************************
      // this is a constructor
      //****************************************
      public TechnicalInfoForm()
      {
        InitializeComponent();
      }
      
      //************************************
      // method runs when form is closed
      //***********************************
      protected override void Dispose( bool disposing)
      {
        if( disposing )
        {
          if (components != null) 
          {
            components.Dispose();
          }
        }
        base.Dispose( disposing );
      }
	
      //************************************
      // method runs when page initiates
      //***********************************
      private void InitializeComponent()
      {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PritaVia.TechnicalInfoForm));
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // textBox1
        // 
        this.textBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.textBox1.Location = new System.Drawing.Point(19, 128);
        this.textBox1.MaxLength = 60;
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(490, 23);
        this.textBox1.TabIndex = 0;
        this.textBox1.Text = "";
        this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.label1.ForeColor = System.Drawing.Color.Red;
        this.label1.Location = new System.Drawing.Point(32, 64);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(464, 48);
        this.label1.TabIndex = 1;
        // 
        // button1
        // 
        this.button1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.button1.Location = new System.Drawing.Point(227, 168);
        this.button1.Name = "button1";
        this.button1.TabIndex = 2;
        this.button1.Text = "OK";
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // label2
        // 
        this.label2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.label2.Location = new System.Drawing.Point(32, 8);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(464, 48);
        this.label2.TabIndex = 3;
        // 
        // TechnicalInfoForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(528, 206);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.textBox1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TechnicalInfoForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Technical name information";
        this.Closing += new System.ComponentModel.CancelEventHandler(this.TechnicalInfoForm_Closing);
        this.Load += new System.EventHandler(this.TechnicalInfoForm_Load);
        this.ResumeLayout(false);

      }	

      //**********************************************************
      // method executes when user presses OK button
      //**********************************************************
      private void button1_Click(object sender, System.EventArgs e)
      {
        // The test uses the untrimmed text, so input of only spaces passes and yields "()".
        if((this.textBox1.Text == null) || (this.textBox1.Text == ""))
        {
          MessageBox.Show("Please provide technical inforamtion", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Mono keeps the closed message box among this form's owned forms; its finalizer would lay this form out with fonts already finalized.
          foreach (Form box in this.OwnedForms) box.Owner = null;
          return;
        }
        else
        {
          this.temp = this.textBox1.Text.Trim();
          this.tech = "(" + this.temp + ")";

          // When the form is shown with ShowDialog, setting DialogResult closes it, and that runs
          // the Closing handler, which sees the same text and stores the same value again.
          this.DialogResult = DialogResult.OK;
        } // ends if-else
      } // ends button1_Click

      //**********************************************************
      // method executes when form is loaded
      //**********************************************************
      private void TechnicalInfoForm_Load(object sender, System.EventArgs e)
      {
        this.label2.Text = this.ShipName;
        if (this.TechInfo == 1)
        {
          label1.Text = "Provide 1 technical name, parenthesis will be added";
        }
        else if (this.TechInfo == 2)
        {
          this.label1.Text = "Provide at least 2 technical names separated by colon(s), parenthesis will be added";
        }
      } // ends TechnicalInfoForm_Load

      //***********************************************
      // method is executed when form is closed
      //***********************************************
      private void TechnicalInfoForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
        if((this.textBox1.Text == null) || (this.textBox1.Text == ""))
        {
          MessageBox.Show("Please provide technical inforamtion", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Detaches owned message boxes for the same reason as in the OK handler.
          foreach (Form box in this.OwnedForms) box.Owner = null;
          // Cancelling keeps the form open, so the window's close button cannot dismiss it while
          // the box is empty.
          e.Cancel = true;
          return;
        }
        else
        {
          // Repeats the OK handler's steps, so closing with the window button while text is
          // present gives the same result as pressing OK.
          this.temp = this.textBox1.Text.Trim();
          this.tech = "(" + this.temp + ")";

          this.DialogResult = DialogResult.OK;
        }
      } // ends TechnicalInfoForm_Closing

      private void textBox1_TextChanged(object sender, System.EventArgs e)
      {
      
      }

      //*****************************
      // accessor method
      //*****************************
      public int setTechInfo
      {
        set
        {
          this.TechInfo = value;
        }
      } // ends setTechInfo accessor

      //*****************************
      // accessor method
      //****************************
      public string setShippingName
      {
        set
        {
          this.ShipName = value;
        }
      } // ends setShippingName accessor

      //****************************
      // accessor method
      //****************************
      public string getTechInfo
      {
        get
        {
          return this.tech;
        }
      } // ends getTechInfo accessor
	} // ends TechnicalInfoForm class
} // ends namespace
