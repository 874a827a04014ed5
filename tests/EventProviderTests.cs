/*
 * Creates the event provider named by the ComEventInterface attribute on __WTCommScl_Event over
 * ScaleEventSource, then adds and removes delegates to check that each handler gets its own sink.
 */
using System;
using System.Runtime.InteropServices;
using WTCommScl_OCX.Stubs;
using Xunit;

namespace WTCommScl_OCX.Tests
{
	public class EventProviderTests
	{
		[Fact]
		public void ProviderAdvisesOneSinkPerHandlerAndUnadvisesTheRemovedOne()
		{
			ScaleEventSource control = new ScaleEventSource();
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(__WTCommScl_Event), typeof(ComEventInterfaceAttribute));
			// The provider's constructor takes the connection point container.
			__WTCommScl_Event events = (__WTCommScl_Event)Activator.CreateInstance(attribute.EventProvider, control);
			int first = 0, second = 0;
			__WTCommScl_OnScaleCommEventHandler removed = () => first++;
			events.OnScaleComm += removed;
			events.OnScaleComm += () => second++;
			control.RaiseOnScaleComm();
			events.OnScaleComm -= removed;
			control.RaiseOnScaleComm();
			// removed runs only on the first raise (1), and the other handler runs on both (2).
			Assert.Equal(1, first);
			Assert.Equal(2, second);
		}
	}
}
