/*
 * Writes one entry to the Windows event log, registering the source under the given log first if
 * needed, and reports the outcome as a bool plus the EventLogMessage text.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;

namespace Drarevex
{
	/// <summary>
	/// 이벤트 처리 Helper
	/// </summary>
	public class EventLogHelper
	{
		#region*Filed
		string _EventLogMessage;
		#endregion
		public bool RegisterEventLog(string logname, string sourceName, string message, EventLogEntryType type)
		{
			try
			{
				if(!EventLog.SourceExists(sourceName))
				{
					EventLog.CreateEventSource(sourceName, logname);
				}

				new EventLog(){Source = sourceName}.WriteEntry(message, type);

				//성공 메시지
				this._EventLogMessage = "이벤트 등록 성공!";

				return true;
			}
			catch(ArgumentException argex)
			{
				// Failures return false instead of throwing; the exception message replaces the
				// previous outcome text.
				this._EventLogMessage = argex.Message;

				return false;
			}
			catch(Exception ex)
			{
				this._EventLogMessage = ex.Message;

				return false;
			}
		}

		public string EventLogMessage
		{
			get{return _EventLogMessage;}
		}
	}
}
