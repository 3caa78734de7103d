/*
 * Defines the exception for a formula that fails to compile, with the standard
 * ApplicationException constructors.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Drarevex
{
	/// <summary>
	/// 수식 컴파일 예외 클래스
	/// </summary>
	[Serializable]
	public class FunctionNotCompiledException : System.ApplicationException
	{
		#region *Default Constructor
		/// <summary>
		/// 기본 생성자
		/// </summary>
		public FunctionNotCompiledException()
		{
		}
		#endregion

		#region *Constructors
		public FunctionNotCompiledException(string message):base(message)
		{
		}

		public FunctionNotCompiledException(string message, Exception innerException):base(message, innerException){}

		/// <summary>
		/// Deserialization constructor; a [Serializable] exception needs it so the runtime can
		/// rebuild the message and inner exception.
		/// </summary>
		protected FunctionNotCompiledException(SerializationInfo info, StreamingContext context):base (info, context){}
		#endregion
	}
}
