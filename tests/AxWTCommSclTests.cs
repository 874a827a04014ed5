/*
 * Checks the AxHost wrapper for the scale control while no ActiveX control is attached: setting
 * properties, reading them or calling methods throws InvalidActiveXStateException whose text names
 * the member. The event multicaster passes OnScaleComm on to the wrapper's handlers, with the
 * wrapper as sender.
 */
using System;
using System.Windows.Forms;
using AxWTCommScl_OCX;
using Xunit;

namespace WTCommScl_OCX.Tests
{
	public class AxWTCommSclTests
	{
		[Fact]
		public void MembersThrowWhileNoActiveXControlIsAttached()
		{
			AxWTCommScl scale = new AxWTCommScl();
			Assert.Contains("CommPort", Assert.Throws<AxHost.InvalidActiveXStateException>(() => scale.CommPort = 1).ToString());
			Assert.Contains("NetWt", Assert.Throws<AxHost.InvalidActiveXStateException>(() => scale.NetWt).ToString());
			Assert.Contains("AboutBox", Assert.Throws<AxHost.InvalidActiveXStateException>(() => scale.ShowAboutBox()).ToString());
		}

		[Fact]
		public void EventSinkRaisesOnScaleCommWithTheControlAsSender()
		{
			AxWTCommScl scale = new AxWTCommScl();
			int first = 0, second = 0;
			EventHandler removed = (sender, e) => { Assert.Same(scale, sender); second++; };
			scale.OnScaleComm += (sender, e) => { Assert.Same(scale, sender); first++; };
			scale.OnScaleComm += removed;
			WTCommScl_OCX.__WTCommScl sink = new AxWTCommSclEventMulticaster(scale);
			sink.OnScaleComm();
			// After two raises, the kept handler has run both times (2) and the removed one only
			// before its removal (1).
			scale.OnScaleComm -= removed;
			sink.OnScaleComm();
			Assert.Equal(2, first);
			Assert.Equal(1, second);
		}
	}
}
