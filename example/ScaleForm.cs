using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxWTCommScl_OCX;

namespace ScaleExample
{
	// A form with the scale control: opens the scale on the port given as the first argument
	// (else 1) and shows each weight the scale sends.
	public class ScaleForm : Form
	{
		private readonly AxWTCommScl scale = new AxWTCommScl();
		private readonly Label weight = new Label();

		public ScaleForm(short port)
		{
			((ISupportInitialize)scale).BeginInit();
			Controls.Add(scale);
			((ISupportInitialize)scale).EndInit();
			weight.Dock = DockStyle.Fill;
			Controls.Add(weight);
			scale.OnScaleComm += (sender, e) => weight.Text = scale.FormattedWt;
			// Every member throws until the control is attached, so the port is set and the scale
			// opened only on Load.
			Load += (sender, e) =>
			{
				scale.CommPort = port;
				short connectassert = 0;
				scale.ScaleOpen(ref connectassert);
			};
		}

		[STAThread]
		static void Main(string[] args)
		{
			// A non-numeric argument throws.
			Application.Run(new ScaleForm(args.Length > 0 ? short.Parse(args[0]) : (short)1));
		}
	}
}
