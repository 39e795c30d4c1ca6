/*
 * Checks that the main form starts locked, then passes an ID straight to the lookup handler and
 * answers its dialogs, to see gasoline added at 1500 lb.
 */
using System.Collections;
using System.Windows.Forms;
using PritaVia;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartsLockedAndFindsAnIDInTheTable()
		{
			var z = Ui.Start();
			Assert.EndsWith("(locked)", z.Text);
			Assert.True(Ui.Get<Label>(z, "NoPlcrdngRqrdMsg").Visible);

			Ui.Set(z, "SelectedIdentificationNumber", "UN1203");
			// With the ID already in the field, the handler is called directly; the steps answer
			// the dialogs it opens in order, and the second types 1500 pounds.
			Ui.Answer(() => Ui.Call(z, "OnSelectedIDNumber"),
				f => Ui.Press(f, "OKButton"),
				f => { Ui.Find<TextBox>(f, "WeightTextBox").Text = "1500"; Ui.Press(f, "OKButton"); });

			var hm = (SelectedHM)Ui.Get<ArrayList>(z, "SelectedHMList")[0];
			Assert.Equal("Gasoline", hm.Hm.ShippingName);
			Assert.Equal("3", hm.Hm.ClassID);
			Assert.Equal(1500, hm.Weight);
			Ui.Stop(z);
		}
	}
}
