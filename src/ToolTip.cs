/*
 * A borderless gold popup that shows either one plain text tip or a list of shipping names, one
 * name at a time. The caller sets either SetShipDescPart or SetListOfShippingNames, plus the
 * position setters for the text case, and then shows the form. Load creates the font, then either
 * places and sizes the form for the text or measures the current shipping name with SetFormSize.
 * Paint draws whichever content applies, with the list taking priority; a click moves to the next
 * name and resizes, and losing focus closes and disposes the form. SetFormSize and
 * DrawShippingNameTip use the same word-wrapping rules, so the measured size matches what is
 * drawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	// Summary description for ToolTip.
  public class ToolTip : System.Windows.Forms.Form
	{
      /// <summary>
      /// Each entry is itself an ArrayList of Part objects that make up one shipping name; the
      /// casts in SetFormSize and DrawShippingNameTip require this.
      /// </summary>
      private ArrayList ListOfShippingNames = new ArrayList(); // this is a list of shipping names
      private ArrayList ShippingName = new ArrayList(); // this is a shipping name
      private System.Drawing.Point point; // Actual X,Y location of mouse click
      /// <summary>
      /// Kept between 0 and the list count minus one by Load and Click.
      /// </summary>
      private int ShipNameIndex; // index on shipping name list
      private int ParentWidth = 0; // right edge of parental form's client area
      private System.Drawing.Font font; // Font used for tooltip text
      private string tipText = null; // text of a single description part
      private int RectYPos = 0; // rect's Y position
      /// <summary>
      /// Both SetFormSize and DrawShippingNameTip overwrite this, and only the value left by
      /// SetFormSize becomes the form width.
      /// </summary>
      private float LongestLine = 0; // the length of longest line
      private int MaxWidth = 220; // max width of the form allowed
      private string[] NameWords = null;
      /// <summary>
      /// SetFormSize writes these, and Load and Click copy them to Width and Height and then set
      /// them back to 0.
      /// </summary>
      private int width = 0; // width of the form
      private int height = 0; // height of the form
      private System.ComponentModel.Container components = null;

      //***************************
      // constructor
      //**************************
      public ToolTip()
      {
        InitializeComponent();
      }

      //*************************************
      // method runs when form is closed
      //************************************
      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          if (components != null)
          {
            components.Dispose();
          }
          // The font is made in Load, once for each tip shown.
          if (font != null)
          {
            font.Dispose();
          }
        }
        base.Dispose(disposing);
      }

      //*********************************************
      // this method initializes graphical controls
      //*******************************************
      private void InitializeComponent()
      {
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.BackColor = System.Drawing.Color.Gold;
        this.ClientSize = new System.Drawing.Size(115, 70);
        this.ControlBox = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Location = new System.Drawing.Point(10, 40);
        this.Name = "ToolTip";
        this.ShowInTaskbar = false;
        this.Text = "ZalbeRo Pocket";
        this.Click += new System.EventHandler(this.ToolTip_Click);
        this.Load += new System.EventHandler(this.ToolTip_Load);
        this.LostFocus += new System.EventHandler(this.ToolTip_LostFocus);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolTip_Paint);
      }

      //*****************************************************
      // when a user clicks a ToolTip, display another item
      //*****************************************************
      private void ToolTip_Click(object sender, System.EventArgs e)
      {
        // With one name or none there is nothing to move to, so the click is ignored.
        if (this.ListOfShippingNames.Count > 1) 
        {
          this.ShipNameIndex++;

          // Example: with 3 names and index 2, the increment gives 3, which is greater than 2, so
          // the tip goes back to the first name.
          if (this.ShipNameIndex > (this.ListOfShippingNames.Count - 1)) 
          {
            this.ShipNameIndex = 0;

            // The new name can need a different size, so the form is measured again before
            // Invalidate triggers the repaint that draws it.
            this.SetFormSize(this.CreateGraphics());
            this.Width = this.width;
            this.Height = this.height;

            this.width = 0;
            this.height = 0;

            this.Invalidate();
          }
          else
          {
            this.SetFormSize(this.CreateGraphics());
            this.Width = this.width;
            this.Height = this.height;

            this.width = 0;
            this.height = 0;

            this.Invalidate();
          }
        }
      } // ends ToolTip_Click

      //**********************************************
      // this is a method to display shipping names
      //***********************************************
      private void DrawShippingNameTip(Graphics g) 
      {
        // Reads the current name through the shared index, so drawing and the last SetFormSize
        // call use the same entry.
        this.ShippingName = (ArrayList)this.ListOfShippingNames[this.ShipNameIndex];

        int num;
        float xspacer = 0;
        float yspacer = 0;

        num = this.ShipNameIndex+1;

        string str = null;

        str = "(";
        str += num.ToString();
        str += " of ";
        str += this.ListOfShippingNames.Count.ToString();
        str += ")";
        // With index 1 and 3 names the header reads "(2 of 3) Shipping name: " and is drawn on the
        // first line before any words.
        str += " Shipping name: ";

        // Parts with Roman true draw red, the others draw blue, and the header draws black.
        System.Drawing.SolidBrush blueBrush = new System.Drawing.SolidBrush(Color.Blue);
        System.Drawing.SolidBrush redBrush = new System.Drawing.SolidBrush(Color.Red);
        System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(Color.Black);
        System.Drawing.SizeF textSize = g.MeasureString(str, this.font);

        g.DrawString(str, this.font, blackBrush, xspacer, yspacer);
        xspacer += textSize.Width + 5;
        this.LongestLine = xspacer;

        for (int n = 0; n < this.ShippingName.Count; n++)
        {
          Part part = (Part)this.ShippingName[n];
          // Split with no arguments breaks on whitespace, so each word is placed, colored and
          // wrapped on its own.
          this.NameWords = part.ShippingName.Split();

          for (int m = 0; m < this.NameWords.Length; m++)
          {
            textSize = g.MeasureString(this.NameWords[m], this.font);

            if ((xspacer + textSize.Width + 5) > this.MaxWidth)
            {
              if (this.LongestLine < xspacer)
              {
                this.LongestLine = xspacer;
              }

              yspacer += 15;
              xspacer = 0;

              if (part.Roman == true)
              {
                g.DrawString(this.NameWords[m], this.font, redBrush, xspacer, yspacer);
              }
              else if (part.Roman == false)
              {
                g.DrawString(this.NameWords[m], this.font, blueBrush, xspacer, yspacer);
              }  
  
              xspacer = xspacer + textSize.Width + 5;
              
              if (this.LongestLine < xspacer)
              {
                this.LongestLine = xspacer;
              }
            }
            else
            {
              if (part.Roman == true)
              {
                g.DrawString(this.NameWords[m], this.font, redBrush, xspacer, yspacer);
              }
              else if (part.Roman == false)
              {
                g.DrawString(this.NameWords[m], this.font, blueBrush, xspacer, yspacer);
              }  
  
              xspacer = xspacer + textSize.Width + 5;
              
              if (this.LongestLine < xspacer)
              {
                this.LongestLine = xspacer;
              }
            }
          } // ends for m   
        } // ends for n

        redBrush.Dispose();
        blackBrush.Dispose();
        blueBrush.Dispose();
      } // ends DrawShippingNameTip

      //******************************************************
      // method runs when user clicks anywhere on page
      //******************************************************
      private void ToolTip_LostFocus(object sender, System.EventArgs e)
      {
        // Losing focus, as when the user clicks elsewhere, dismisses the tip, and Dispose also
        // frees the font.
        this.Close();
        this.Dispose();
      }

      //********************************************
      // method executes when form is painting
      //********************************************
      private void ToolTip_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
      {
        // A non-empty list wins over tipText, the same choice Load makes.
        if (this.ListOfShippingNames.Count > 0) 
        {
          this.DrawShippingNameTip(e.Graphics);
          return;
        }
        else if (tipText != null)
        {
          SolidBrush b = new SolidBrush(Color.Black);
          // The text is laid out within the client rectangle that DrawTip sized.
          e.Graphics.DrawString(this.tipText, this.font, b, this.ClientRectangle);
          b.Dispose();
        }
      } // ends ToolTip_Paint

      //********************************************************
      // accessor for list of shipping names
      //********************************************************
      public ArrayList SetListOfShippingNames
      {
        set
        {
          // Stored by reference, so Load and Paint read the caller's own list.
          this.ListOfShippingNames = value;
        }
      } // ends SetListOfShippingNames accessor

      //***********************************************
      // this method resizes the form
      //***********************************************
      public void SetFormSize(Graphics g)
      {
        // Needs the font from Load and a valid index, so it must not run before Load or with an
        // empty list.
        this.ShippingName = (ArrayList)this.ListOfShippingNames[this.ShipNameIndex]; // shipping names

        int num;
        int height = 0;
        float xspacer = 0;
        
        num = this.ShipNameIndex+1;

        string str = null;

        str = "(";
        str += num.ToString();
        str += " of ";
        str += this.ListOfShippingNames.Count.ToString();
        str += ")";
        str += " Shipping name: ";

        System.Drawing.SizeF textSize = g.MeasureString(str, this.font);
        xspacer += textSize.Width + 5;
        this.LongestLine = xspacer;

        for (int n = 0; n < this.ShippingName.Count; n++)
        {
          Part part = (Part)this.ShippingName[n];
          this.NameWords = part.ShippingName.Split();

          for (int m = 0; m < this.NameWords.Length; m++)
          {
            textSize = g.MeasureString(this.NameWords[m], this.font);

            // Worked example: a header 100 wide gives x 105; a word 120 wide gives 105 + 120 + 5 =
            // 230, which is above 220, so the word starts a new line, height becomes 15, and x and
            // LongestLine become 125.
            if ((xspacer + textSize.Width + 5) > this.MaxWidth)
            {
              if (this.LongestLine < xspacer)
              {
                this.LongestLine = xspacer;
              }

              xspacer = 0;
              height += 15;
              xspacer = xspacer + textSize.Width + 5;
              
              if (this.LongestLine < xspacer)
              {
                this.LongestLine = xspacer;
              }
            }
            else
            {
              xspacer = xspacer + textSize.Width + 5;
              
              if (this.LongestLine < xspacer)
              {
                this.LongestLine = xspacer;
              }
            }
          } // ends for m  
        } // ends for n

        this.width = (int)this.LongestLine;
        // The wrapped lines times 15, plus 15 for the first line; the example above gives 30.
        this.height = height + 15;

        // Disposes the Graphics it is given, so callers pass a fresh CreateGraphics result and
        // must not use it afterward.
        g.Dispose();
      } // ends SetFormSize
      /// <summary>
      /// Plain tip text, used only while the shipping-name list is empty.
      /// </summary>
      public string SetShipDescPart
      {
        set
        {
          this.tipText = value;
        }
      } // ends SetShipDescPart accessor

      //*************************************
      // method scalls actual DrawTip
      //************************************
      private void DrawTip()
      {
        System.Drawing.Graphics graphics = this.CreateGraphics();
        System.Drawing.SizeF textSize = graphics.MeasureString(this.tipText, this.font);

        this.Width = (int)textSize.Width + 5;
        this.Height = 15;
        // Places the tip 25 pixels below the Y position the caller set.
        this.Top = this.RectYPos + 25;               // the form's Y position

        // Example: a click at x 400 with a tip 150 wide under a parent 500 wide gives 550, which
        // is past the edge, so Left becomes 500 - 150 - 5 = 345.
        if ((this.point.X + this.Width) > this.ParentWidth)
        {
          this.Left = this.ParentWidth - this.Width - 5;
        }
        else
        {
          this.Left = this.point.X;
        }

        graphics.Dispose();
      } // ends DarwTip

      //*****************************************
      // Method executes when form is loaded
      //****************************************
      private void ToolTip_Load(object sender, System.EventArgs e)
      {
        // DrawTip and SetFormSize both measure text with this font, so it is created before either
        // of them runs.
        this.font = new Font("tahoma", 9, FontStyle.Bold);
        this.ShipNameIndex = 0;

        if ((this.ListOfShippingNames.Count == 0) && (this.tipText != null))
        {
          this.DrawTip();
        }
        else if (this.ListOfShippingNames.Count > 0)
        {
          this.SetFormSize(this.CreateGraphics());

          this.Width = this.width;
          this.Height = this.height;

          this.width = 0;
          this.height = 0;
        }
      } // ends ToolTip_Load

      //*************************
      // accessor method
      //*************************
      public System.Drawing.Point SetPoint
      {
        set
        {
          this.point = value;
        }
      } // ends SetPoint accessor

      //*************************************
      // accessor method
      //************************************
      public int SetParentRectWidth
      {
        set
        {
          this.ParentWidth = value;
        }
      } // ends SetParentRectWidth accessor

      //**************************************
      // accessor method for Y rectangle pos
      //**************************************
      public int SetRectYPos
      {
        set
        {
          this.RectYPos = value;
        }
      } // ends SetRectYPos accessor
      } // ends ToolTip class
} // ends ZalbeRo namespace
