namespace XDOP.DataTypes
{
  using System;
  using System.Collections.Generic;
  using GeneralSources.Logging;
  using log4net;
  using XDOP.General;

  // This is the alias for all error types as Communication or server side error
  internal class RejectedResponseMessage : RootErrorResponseMessage
  {
    //Logging object
    private static ILog log = Logger.GetLogger(typeof(RejectedResponseMessage));

    /// <summary>
    /// Holds the text after "*F0:" in the message; the constructor summary names "110" and "120".
    /// </summary>
    private string MyErrorCode;
    public string ErrorCode
    {
      get { return MyErrorCode; }
    }

    private string MyErrorText;
    public string ErrorText
    {
      get { return MyErrorText; }
    }

    /// <summary>
    /// Constructor for communication errors or server side errors
    /// </summary>
    /// <param name="errorCode"> Either "110" for communication errors or "120" for server side errors</param>
    /// <param name="errorText"> An error message of arbitrary content</param>
    internal RejectedResponseMessage(string errorCode, string errorText)
    {
      this.MyErrorText = errorText;
      this.MyErrorCode = errorCode;
    }
    /// <summary>
    /// This message is only ever received, never sent; serializing it throws error 1012.
    /// </summary>
    internal override string ToString(bool sendDefaultIndices)
    {
      throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotSendable);
    }

    // End of a field starting at start: the first vendor extension before "*Z", else "*Z".
    internal static int findFieldEnd(string message, int start)
    {
      int end = message.IndexOf("*Z");
      int pos = start;
      while (end >= 0 && (pos = message.IndexOf("*", pos)) > -1 && pos < end)
      {
        if (message.Length > pos + 1 && !Enum.IsDefined(typeof(KnownUpperChars), (int)message[pos + 1]))
        {
          return pos;
        }
        pos++;
      }
      return end;
    }

    /// <summary>
    /// Expects "*F0:&lt;code&gt;" and optionally "*F1:&lt;text&gt;", ended by "*Z". Any parse
    /// failure is logged and returned as an InvalidMessageMessage, not thrown.
    /// </summary>
    internal static XDOPMessage makeMessage(string message)
    {
      try
      {
        List<VendorExtension> vex = new List<VendorExtension>();
        int index = 0;
        int errorCodepos = 0;
        //Search for startcode of rejected message and save start of error code
        errorCodepos = message.IndexOf("*F0:");

        // Without "*F0:" the message is not a rejection; this throws error 1020, which the catch
        // below turns into an InvalidMessageMessage.
        if (errorCodepos < 0)
        {
          throw new XDOPAPIException(1020, message);
        }
        //Search for startcode of error message and save start of error text  
        int errorTextpos = 0;
        errorTextpos = message.IndexOf("*F1:");

        string errorCodeString;
        string errorTextString;

        //Case errorText exists
        if (errorTextpos >= 0)
        {
          // The code runs from after "*F0:" (4 characters) up to "*F1:", e.g. with *F0 at 0 and
          // *F1 at 9 the code is the 5 characters from position 4.
          errorCodeString = XDOP.General.XDOPParser.deleteEscape(message.Substring(errorCodepos + 4, errorTextpos - (errorCodepos + 4)));
          // A missing "*Z" makes the length negative and Substring throw, which falls into the
          // catch.
          errorTextString = XDOP.General.XDOPParser.deleteEscape(message.Substring(errorTextpos + 4, findFieldEnd(message, errorTextpos + 4) - (errorTextpos + 4)));
        }
        //Case no errorText exists
        else
        {
          errorCodeString = XDOP.General.XDOPParser.deleteEscape(message.Substring(errorCodepos + 4, findFieldEnd(message, errorCodepos + 4) - (errorCodepos + 4)));
          errorTextString = "";
        }

        // The first "*" not followed by a known tag letter starts the vendor extensions;
        // everything from there on is parsed as extensions.
        while ((index = message.IndexOf("*", index)) > -1)
        {
          if (message.Length > index + 1 && !Enum.IsDefined(typeof(KnownUpperChars), (int)message[index + 1]))
          {
            XDOPMessage.getVendorExtensions(message.Substring(index), ref vex);
            break;
          }
          index++;
        }

        // The vendor extensions parsed above are not stored in the result.
        return new RejectedResponseMessage(errorCodeString, errorTextString);
      }
      catch (Exception e)
      {
        log.Error(e);
        return InvalidMessageMessage.makeMessage(message, "make RejectedResponseMessage: " + e.Message);
      }
    }
  }
}
