/*
 * Exception raised by the barcode encoders that keeps its own copy of a message and an integer
 * code, read back through GetMessage and GetErrorCode, and carries an empty disposal pattern.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;

namespace PelriNex.BarcodeFonts2D
{
    /// <summary>
    /// Thrown by the encoders; carries a message and an error code (see ErrorName).
    /// </summary>
    public class BarcodeException : Exception, IDisposable
    {
        private string message;
        private int errorCode;

        public BarcodeException(string message, int errorCode) : base(message)
        {
            this.message = message;
            this.errorCode = errorCode;
        }
        /// <summary>
        /// The message field stays null here, so GetMessage returns null.
        /// </summary>
        public BarcodeException(int errorCode)
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// The code is left at its default of 0, unlike the parameterless form.
        /// </summary>
        public BarcodeException(string message) : base(message)
        {
            this.message = message;
        }

        public BarcodeException()
        {
            this.errorCode = 999;
        }

        public int GetErrorCode()
        {
            return this.errorCode;
        }

        public string GetMessage()
        {
            return this.message;
        }

        /// <summary>
        /// This hook has an empty body, so Dispose only suppresses finalization.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool o)
        {
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
