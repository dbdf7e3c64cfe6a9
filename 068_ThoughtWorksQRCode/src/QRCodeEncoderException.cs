/*
 * Exception for encoding errors whose Message returns the string given to the constructor,
 * overriding the base message.
 */
using System;

namespace ThoughtWorks.QRCode
{
  	[Serializable()]
	internal class QRCodeEncoderException : System.Exception
	{
        internal string _Message;

        public override string Message
        {
            get
            {
                return this._Message;
            }
        }

        /// <summary>
        /// The base constructor is called without this text, so only the override exposes it.
        /// </summary>
        public QRCodeEncoderException(string message)
        {
            this._Message = message;
        }
	}
}
