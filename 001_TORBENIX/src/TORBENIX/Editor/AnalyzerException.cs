/*
 * Exception for analysis failures that carries an EReason, which callers can read or overwrite
 * through Reason; it sets no message.
 */
using System;

namespace TORBENIX.Editor
{
  public class AnalyzerException : Exception
  {
    public enum EReason
    {
      NoTS,
      WebServiceError,
      CertificationError,
      EncryptedRecording
    }

    private EReason reason;

    public AnalyzerException(EReason reason) { this.reason = reason; }

    public AnalyzerException.EReason Reason
    {
      get { return reason; }
      set { reason = value; }
    }
  }
}
