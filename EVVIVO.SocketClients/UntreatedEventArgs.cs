/*
 * Carries an event name and its untyped payload, both set once by the constructor and only
 * readable afterwards.
 */
using System;

namespace EVVIVO.SocketClients
{
	public class UntreatedEventArgs:EventArgs
	{
		private string eventName;

		public string EventName
		{
			get { return eventName; }
		}

		private object data;

		public object Data
		{
			get { return data; }
		}

		/// <summary>
		/// Internal, so only this assembly creates instances; neither argument is checked, so null
		/// is stored as given.
		/// </summary>
		internal UntreatedEventArgs(string eventName, object data)
		{
			this.eventName = eventName;
			this.data = data;
		}
	}
}
