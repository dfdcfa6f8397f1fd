/*
 * Root description response that keeps the whole received text as its Text, along with any vendor
 * extensions. makeMessage finds the first * followed by a character not in KnownUpperChars and
 * passes the rest of the text to getVendorExtensions.
 */
namespace XDOP.DataTypes
{
  using System;
  using System.Collections.Generic;
  using XDOP.General;


  internal class RootDescriptionResponseMessage : DescriptionResponseMessage
  {
    internal RootDescriptionResponseMessage(string text, List<VendorExtension> ar)
    {
      this.MyVendorExtensions = ar;
      this.MyText = text;
    }


    internal static XDOPMessage makeMessage(string message)
    {
      List<VendorExtension> vex = new List<VendorExtension>();
      int index = 0;
      while ((index = message.IndexOf("*", index)) > -1)
      {
        if (message.Length > index + 1 && !Enum.IsDefined(typeof(KnownUpperChars), (int)message[index + 1]))
        {
          XDOPMessage.getVendorExtensions(message.Substring(index), ref vex);
          break;
        }
        index++;
      }
      return new RootDescriptionResponseMessage(message, vex);
    }

    internal override string ToString(bool sendDefaultIndices)
    {
      // Example: Text "abc" gives *D0:, CRLF, abc, CRLF, then the extensions and *Z. A CRLF
      // already at either end of Text is not doubled.
      string toString = "*D0" + (Text.StartsWith("\r\n") ? ":" : ":\r\n") + Text + (Text.EndsWith("\r\n") ? "" : "\r\n");
      if (MyVendorExtensions != null)
        foreach (VendorExtension ve in MyVendorExtensions)
          toString += ve;

      return toString + "*Z";
    }

  }
}
