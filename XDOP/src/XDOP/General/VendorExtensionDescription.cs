/*
 * Describes one vendor extension by index, comment and value; an empty comment is rejected with
 * error 1026.
 */
using System;

namespace XDOP.General
{
  /// <summary>
  /// Provides a methode to describe the VendorExtensions.
  /// </summary>
  public struct VendorExtensionDescription
  {
    public readonly int MyIndex;
    public readonly string MyComment;
    public readonly string MyValue;

    public override bool Equals( object obj )
    {
      if( !( obj is VendorExtensionDescription ) )
      {
        return false;
      }
      else
      {
        // Equal when either the comments or the indices match, so (1, "a") equals (1, "b").
        return MyComment.Equals( ( (VendorExtensionDescription)obj ).MyComment ) || MyIndex == ( (VendorExtensionDescription)obj ).MyIndex;
      }
    }

    public override int GetHashCode()
    {
      // The hash uses the comment alone.
      return MyComment.GetHashCode();
    }

    public VendorExtensionDescription( int index, string comment, string newValue )
    {
      if( comment == "" )
      {
        throw new XDOPAPIException( 1026 );
      }
      else
      {
        MyIndex = index;
        MyComment = comment;
        MyValue = newValue;
      }
    }
  }
}
