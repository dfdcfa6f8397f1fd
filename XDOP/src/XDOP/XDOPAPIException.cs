/*
 * An XDOPException that carries a numeric error code and a description; getErrorstring maps each
 * known code to a fixed text. The constructors build the description differently. A code alone
 * gives the looked-up text, and a code with a string gives that text, " - " and the string. A code
 * with a string and an inner exception passes the string to the base unchanged. The message-only
 * forms set the code to -1. Message and ToString both append the code and the description to the
 * base text, so either one shows them.
 */
using System;
using System.Runtime.Serialization;

namespace XDOP
{
    [Serializable]
    public class XDOPAPIException:XDOPException
    {
        /// <summary>
        /// No code is known here, so -1 and an empty description mark the exception.
        /// </summary>
        public XDOPAPIException()
        {
            this.MyErrorCode = -1;
            this.MyErrorDescription = "";
        }

        public XDOPAPIException(int errorCode)
        {
            this.MyErrorCode = errorCode;
            this.MyErrorDescription=getErrorstring(errorCode);
        }
        
        /// <summary>
        /// Codes 1000 to 1077 have fixed texts, and any other code maps to an empty string. Several
        /// texts end with ': ' or ', ' so that the detail appended by the two-argument constructor
        /// reads on from them.
        /// </summary>
        private static string getErrorstring(int errorcode)
        {
	
            switch(errorcode)
            {
	            case 1000:	return "No message start found";
	            case 1001:	return "Internal error";
	            case 1002:	return "Expected *A, *D, *E, *Q, *U or *S";
	            case 1003:	return "Internal error: Failure parsing Device description response";
	            case 1004:	return "Message length must be greater than 0 parsing XDOP message";
	            case 1005:	return "Message has no main char";
	            case 1006:	return "Failure parsing main index: ";
	            case 1007:	return "No reserved character allowed in message end";
	            case 1008:	return "Expected *D0, *D1 or *D2";
	            case 1009:	return "Invalid argument";
	            case 1010:	return "Event message incorrect! No * found after *V:";
	            case 1011:	return "Failure in making event message";
	            case 1012:	return "ToString(bool) is not supported for message responses";
	            case 1013:	return "Action message invalid";
	            case 1014:	return "Internal error: Parsing action response failed"; 
	            case 1015:	return "Failure parsing device description request";
	            case 1016:	return "Failure in making query request message";
	            case 1017:	return "Failure in making subscription response message";
	            case 1018:	return "Failure parsing update requeset message";
	            case 1019:	return "Failure in parsing device description";
	            case 1020:	return "No error code found in error response message";
	            case 1021:	return "No message end found";
	            case 1022:	return "Failure in making queryresponse message";
	            case 1023:	return "Failure in making subscription response message";
	            case 1024:	return "Failure in making update response message"; 
	            case 1025:	return "Requested connection does not exist";
	            case 1026:	return "Vendor extensions must have an comment";
	            case 1027:	return "Vendor element invalid";
	            case 1028:	return "Internal error: unknown state deleting escape sequences";
	            case 1029:	return "Action scripting: needed service not found";
	            case 1030:	return "Invalid device type";
	            case 1031:	return "Description line is to short";
	            case 1032:	return "No lineIndex detected";
	            case 1033:	return "no ':' in description line: ";
	            case 1034:	return "No '=' in description line: ";
	            case 1035:	return "index level was false. ";
	            case 1036:	return "index or level was false. ";
	            case 1037:	return "comment was null but not optional";
	            case 1038:	return "comment was false. ";
	            case 1039:	return "No such index allowed for vendor elements";
	            case 1040:	return "Failure in making description";
	            case 1041:	return "No such line in description:";
	            case 1042:	return "Invalid line:";
	            case 1043:	return "index order invalid:";
	            case 1044:	return "Index is invalid at this time";
	            case 1045:	return "Unknown index";
	            case 1046:	return "No such line allowed in description";
	            case 1047:	return "Invalid state in parsing device description line";
	            case 1048:	return "Failure in device description: serviceList item mustn't have a value";
	            case 1049:	return "Vendor element must have a comment";
	            case 1050:	return "vendor extensions already contains extension";
	            case 1051:	return "Connection was already aborted. You cannot send anything!";
	            case 1052:	return "Connection needs a reset first!";
	            case 1053:	return "Request was to long";
	            case 1054:	return "Reply doesn't match to request";
	            case 1055:	return "Response index doesn't match to request";
	            case 1056:	return "unknown response received";
	            case 1057:	return "Failure in root description";
	            case 1058:	return "Duplicated index";
	            case 1059:	return "Unknown state in making service description";
	            case 1060:	return "Element mustn't have a value";
	            case 1061:	return "Internal error: No such data type found (making value from string)";
	            case 1062:	return "Service type doesn't match: ";
	            case 1063:	return "Service id doesn't match: ";
	            case 1064:	return "No such device found";
	            case 1065:	return "Only data type string can have an allowed value list";
	            case 1066:	return "Only numeric data types can define allowed value ranges";
	            case 1067:	return "Action unknown";
	            case 1068:	return "Invalid argument count";
	            case 1069:	return "Argument not found in given in arguments";
	            case 1070:	return "Argument value is not in allowed value list, ";
	            case 1071:	return "Argument value is not in Allowed value range";
	            case 1072:	return "unknown variable:";
	            case 1073:	return "variable cannot be queried, index was lower than 0";
	            case 1074:	return "Indices of arguments doesn't match";
	            case 1075:	return "Invalid Description type";
	            case 1076:	return "Invalid Major Version of description";
                case 1077:  return "Element already added to service";
	            default:return "";	

            }
        }
        /// <summary>
        /// The base receives an empty description, which is then replaced by the looked-up text;
        /// the base keeps the inner exception.
        /// </summary>
        public XDOPAPIException(int errorCode, Exception innerException):base(errorCode, "", innerException)
        {
            this.MyErrorDescription = getErrorstring(errorCode);
        }

        /// <summary>
        /// Example: code 1013 with detail "abc" gives "Action message invalid - abc"; an unknown
        /// code with the same detail gives " - abc".
        /// </summary>
        public XDOPAPIException(int errorCode, string errorDescription)
        {
            this.MyErrorCode = errorCode;
            this.MyErrorDescription = getErrorstring(errorCode) +" - "+errorDescription;
        }

        /// <summary>
        /// Unlike the other code constructors, this one passes the description to the base as
        /// given, with no looked-up text added.
        /// </summary>
        public XDOPAPIException(int errorCode, string errorDescription, Exception innerException)
            : base(errorCode, errorDescription, innerException)
        {

        }

        /// <summary>
        /// The enum overloads cast to int and call the numeric constructors, so lookup and
        /// formatting are the same.
        /// </summary>
        public XDOPAPIException(ErrorCodes errorCode) : this((int)errorCode)
        {
        }

        public XDOPAPIException(ErrorCodes errorCode, string errorDescription) : this((int)errorCode, errorDescription)
        {
        }

        /// <summary>
        /// The message-only forms carry no code, which -1 marks.
        /// </summary>
        public XDOPAPIException(string message):base(message)
        {
            this.MyErrorCode = -1;
            this.MyErrorDescription = "";
        }

        /// <summary>
        /// Only the code is set here; this constructor does not assign the description.
        /// </summary>
        public XDOPAPIException(string message, Exception innerException)
            : base(message, innerException)
        {
            this.MyErrorCode = -1;
        }

        /// <summary>
        /// After the base restores its state, the code and description are reset to -1 and empty,
        /// so their serialized values are not kept through this constructor.
        /// </summary>
        public XDOPAPIException(SerializationInfo serializationInfo, StreamingContext streamingContext):base(serializationInfo, streamingContext)
        {
            this.MyErrorCode = -1;
            this.MyErrorDescription = "";
        }

        public override string ToString()
        {
            return base.ToString() + ", error code: '" + this.ErrorCode +
                "', error description: '" + this.ErrorDescription + "'";
        }

        /// <summary>
        /// Appends the values of ErrorCode and ErrorDescription in quotes to the base message, in
        /// the same format as ToString.
        /// </summary>
        public override string Message
        {
            get
            {
                return base.Message + ", error code: '" + this.ErrorCode +
                    "', error description: '" + this.ErrorDescription + "'";
            }
        }
    }
}
