/*
 * Turns the text of a service-description response message into a ServiceDescription. The result
 * holds the header values, the actions with their arguments, the state variables with their
 * allowed value lists or ranges, and vendor extensions at each of those levels. MakeDescription
 * chooses between two nearly identical parsers by a type string, and FromString builds the message
 * first and then calls it. Each parser reads the text line by line and wraps every non-empty line
 * in a DescriptionLine, which exposes its level, index, comment and value. Two switches then run
 * on each line. The first, keyed by the current section, checks the line against the previous
 * state, packages any finished argument, action or variable, and picks the next state. The second,
 * keyed by that state, checks the comment and stores the value in a local. The nested structs
 * compare by index alone, and List.Contains relies on that to reject duplicate indexes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using XDOP.DataTypes;
using log4net;
using GeneralSources.Logging;
using XDOP.General;

namespace XDOP
{
    /// <summary>
    /// Provides a Service's RUI-description in the structured form of a list of actions and list of variables.
    /// Parts of the description, that are not supported in the official description, are supported via a list of vendorExtensions
    /// </summary>
    [Serializable]
    public class ServiceDescription : Description
    {
        /// <summary>
        /// Shared by both parsers and by every instance; it stays null until one of them first
        /// runs, and their catch blocks use it to log the failing line count before rethrowing.
        /// </summary>
        private static ILog Log;
        #region private variables
        /// <summary>
        /// Holds the serviceType line's value exactly as read; neither parser checks its form or
        /// content.
        /// </summary>
        private string MyServiceType;
        /// <summary>
        /// Versions are kept as the raw line values, so a value such as "1" is never parsed to a
        /// number and any numeric comparison needs its own conversion.
        /// </summary>
        private string MyMajorVersion;
        private string MyMinorVersion;
        /// <summary>
        /// The parsers use the same serviceId value in their duplicate action and variable
        /// messages, but this field itself is assigned only by the constructor.
        /// </summary>
        private string MyServiceId;
        /// <summary>
        /// Filled only from the default layout's optional UTV line; the UPnP-style parser passes an
        /// empty string.
        /// </summary>
        private string MyUTV;
        /// <summary>
        /// The constructor stores the parser's list itself and ActionList returns that same
        /// reference, so a caller that adds to or removes from it changes this description.
        /// </summary>
        private List<Action> MyActionList;
        /// <summary>
        /// Variables in the order their X_VariableIndex lines appeared, with no two sharing an
        /// index.
        /// </summary>
        private List<Variable> MyVariableList;
        /// <summary>
        /// Service-level extensions only; extensions of actions, arguments, variables, lists and
        /// ranges live inside those nested values.
        /// </summary>
        private List<VendorExtensionDescription> MyVendorExtensions;
        /// <summary>
        /// Set by the constructor to the description text with its first line cut off and every
        /// CRLF followed by "*Z" removed; XDOPMessage returns it.
        /// </summary>
        public string OrginalMessage;
        /// <summary>
        /// Kept as the raw X_ServiceIndex value; unlike action, argument and variable indexes it is
        /// never parsed as an integer.
        /// </summary>
        private string MyServiceIndex;
        #endregion private variables

        #region constructors

        /// <summary>
        /// Parses the UPnP-style layout. The top-level line indexes are 0 service index, 1
        /// serviceType, 2 serviceId, 3 majorVersion, 4 minorVersion, 5 actionList and 6
        /// serviceStateTable, with vendor extensions of the service at indexes 100 to 199. Any line
        /// out of order throws an XDOPAPIException.
        /// </summary>
        internal static Description MakeDescriptionUPnPType(ServiceDescriptionResponseMessage serviceMessage)
        {
            // Log is static and set lazily, so the first call to either parser sets it for both.
            LoggerConfig.configLogger();
            if (Log == null)
            {
                Log = Logger.GetLogger(typeof(ServiceDescription));
            }

            /*get rui text*/
            string ServiceString = serviceMessage.Text.Substring(serviceMessage.Text.IndexOf("\r\n") + 2).Replace("\r\n*Z", "");

            /*variables*/
            string serviceIndex = "";
            // Header values start empty and stay empty if the text ends before their lines. The
            // loop has no final check that every section was reached, so a text with only the
            // service index line yields a description that holds just that value.
            string serviceType = "";
            string majorVersion = "";
            string minorVersion = "";
            string serviceId = "";
            // Nothing in this parser assigns utv, so a UPnP-style description always reports an
            // empty UTV.
            string utv = "";
            // Each Action is added here once its successor or a level-0 line after it is seen;
            // Contains on this list uses Action.Equals, which compares indexes only.
            List<Action> actions = new List<Action>();
            // Receives level-0 lines with index 100 to 199, whether they end the action list or
            // appear among the variables.
            List<VendorExtensionDescription> serviceVendor = new List<VendorExtensionDescription>();

            /*ServiceAction variables*/
            int actionIndex = 0;
            // Not reset between actions; every packaging state lies after state 7, so each
            // packaged action has passed through its own name line.
            string actionName = "";
            // The current action's arguments. This very list object is handed to the packaged
            // Action, so a new list must be created afterwards or the next action's arguments
            // would be added to it too.
            List<Argument> arguments = new List<Argument>();
            // Collects the current action's extensions in state 16 and is swapped for a new list
            // once the action is packaged.
            List<VendorExtensionDescription> actionVendor = new List<VendorExtensionDescription>();

            /*ArgumentVariables*/
            int argIndex = 0;
            // Parsed with Int32.Parse in the field switch; a value such as "a" raises a
            // FormatException that the catch turns into error 1040.
            string argName = "";
            string argDirection = "";
            // True only when a retval line was read for the current argument; it goes back to
            // false each time an argument is packaged.
            bool retVal = false;
            // Null, not empty, when the argument has no relatedStateVariable line, so consumers
            // can tell an absent line from an empty value.
            string argRelStateVar = null;
            // Like argRelStateVar it stays null unless a dataType line is read. The order checks
            // let an argument reach only one of the two states, so at most one of them is non-null
            // for any argument.
            string argDataType = null;
            // Extensions of the current argument; it is replaced with a new list after each
            // argument is packaged, so earlier arguments keep their own.
            List<VendorExtensionDescription> argVendor = new List<VendorExtensionDescription>();

            /*ServiceStateVariable variables*/
            List<Variable> variableList = new List<Variable>();
            // Values of the current variable's allowedValueList. It is wrapped in an
            // AllowedValueList even when empty, so every packaged Variable has a non-null
            // AllowedValues list.
            List<string> allowedValues = new List<string>();
            // Vendor extensions of the current allowedValueList, filled in state 25 and replaced
            // after each variable.
            List<VendorExtensionDescription> AL = new List<VendorExtensionDescription>();

            /*ServiceStateVariables variables*/
            int Variableindex = 0;
            // Not reset between variables; after the loop, a non-empty Vname is what signals a
            // pending last variable. A final variable whose name line has an empty value is
            // therefore not added.
            string Vname = "";
            string Vtype = "";
            // Null when the variable has no defaultValue line; reset to null after each packaged
            // variable so that a default does not carry over to the next one.
            string defaultValue = null;
            string Vflaging = "";
            // True from an action's first X_ArgumentIndex until that action is packaged. It tells
            // state 16 reached after arguments, where an argument is still waiting, apart from
            // state 16 reached straight after the name.
            bool argPending = false;
            // NaN marks a range bound that was not given; the same sentinel is used wherever
            // minimum, maximum or step is empty.
            AllowedValueRange Va = new AllowedValueRange(Double.NaN, Double.NaN, Double.NaN, null);
            // Range bounds stay text until the variable is packaged. An empty string then becomes
            // NaN and anything else goes through Double.Parse; for minimum "0", maximum "100" and
            // no step, the range is (0, 100, NaN).
            string minimum = "";
            // Double.Parse follows the current thread culture, so a decimal separator is read
            // according to that culture; a value it cannot parse surfaces as error 1040 through
            // the catch.
            string maximum = "";
            string Step = "";
            // Extensions of the current allowedValueRange; the list is passed into
            // AllowedValueRange at packaging, so each stored range carries a non-null list.
            List<VendorExtensionDescription> AR = new List<VendorExtensionDescription>();
            // Variable-level extensions from state 31, replaced with a new list after each
            // variable is packaged.
            List<VendorExtensionDescription> VV = new List<VendorExtensionDescription>();

            string line = null;
            // Declared outside the try so that the catch can log it. It counts every line of the
            // text after the removed first line, blank ones included, so it matches a position
            // within that text.
            int readLineCount = 0;
            /*const before parsing actions*/
            try
            {
                // currentIndex names the field the current line fills and is read by the second
                // switch. nextMenuIndex names the section being parsed and chooses the branch of
                // the first switch. Both must be updated together or the field switch will store
                // the value in the wrong place.
                int currentIndex = 0; /*in which state are we?*/
                int nextMenuIndex = 0;
                // StringReader.ReadLine splits on CR, LF or CRLF and returns null at the end,
                // which ends the loop.
                StringReader sr = new StringReader(ServiceString);
                while ((line = sr.ReadLine()) != null)
                {
                    // Incremented before the blank-line check so that the count stays aligned with
                    // the text across empty lines.
                    readLineCount++;
                    // Only truly empty lines are skipped and leave the state untouched; a line of
                    // spaces still goes on to DescriptionLine.
                    if (!line.Length.Equals(0))/*skips empty lines*/
                    {
                        /*creates a side product for method evaluation of the line*/
                        Description.DescriptionLine prodLine = new Description.DescriptionLine(line, readLineCount);
                        /*depending on the current index, the parser will expect a certain comment at a certain index*/
                        //*********************************************************************************************************************
                        switch (nextMenuIndex)
                        {
                            // States 0 to 4 accept exactly one level-0 line each, in ascending
                            // index order, so the header fields can be neither skipped nor
                            // reordered.
                            case 0:
                                // The first non-empty line must be level 0, index 0. A text that
                                // begins with any other line, such as index 1, fails here with
                                // 1036 before anything is stored.
                                if (prodLine.Index.Equals(0) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 0;
                                    nextMenuIndex = 1;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 1:
                                // Each header state checks level as well as index, so an indented
                                // line with the right index is refused too.
                                if (prodLine.Index.Equals(1) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 1;
                                    nextMenuIndex = 2;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 2:
                                if (prodLine.Index.Equals(2) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 2;
                                    nextMenuIndex = 3;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 3:
                                if (prodLine.Index.Equals(3) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 3;
                                    nextMenuIndex = 4;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 4:
                                if (prodLine.Index.Equals(4) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 4;
                                    nextMenuIndex = 5;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            // After minorVersion, three level-0 lines are accepted: 5 opens the
                            // action list, 6 goes straight to the state table, and 100 to 199 goes
                            // straight to service vendor extensions. The last two skip actions
                            // entirely, leaving the list empty.
                            case 5:
                                if (prodLine.Index.Equals(5) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 5;
                                    nextMenuIndex = 6;
                                }
                                else if (prodLine.Index.Equals(6) && prodLine.Level.Equals(0))
                                {
                                    // Jumping straight to state 17 lets the field switch check
                                    // this same line as the serviceStateTable header, and the
                                    // action list stays empty.
                                    currentIndex = 17;
                                    nextMenuIndex = 8;
                                }
                                else if (prodLine.Index > 99 && prodLine.Index < 200)
                                {
                                    // Service vendor extensions are parsed inside the variable
                                    // section, so they may be followed by more variables.
                                    nextMenuIndex = 8;
                                    // State 32 makes the field switch store this very line as the
                                    // first service extension.
                                    currentIndex = 32;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            // nextMenuIndex stays 6 for every action, argument and extension line,
                            // until a level-0 line leaves the action list.
                            case 6:
                                // Level 1 lines belong to an action: 0 X_ActionIndex, 1 name, 2
                                // argumentList, 100 to 199 action vendor extensions.
                                if (prodLine.Level.Equals(1))
                                {
                                    // For example, after an action whose last argument ended at
                                    // dataType (state 14), a level-1 index 0 line first packages
                                    // that argument, then the action, and then reads the new
                                    // action index.
                                    if (prodLine.Index.Equals(0))
                                    {
                                        // States 13 to 15, and 16 while an argument is pending,
                                        // mean an argument has been read at least
                                        // up to its related variable, datatype or vendor
                                        // extensions. A new action index closes that argument
                                        // before the action itself is closed.
                                        if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15 || (currentIndex == 16 && argPending))
                                        {
                                            /*package argument*/
                                            Argument a = new Argument(argIndex, argName, argDirection, retVal,
                                                    argRelStateVar, argDataType, argVendor);
                                            // Argument.Equals compares only ArgumentIndex. A
                                            // second argument with the same index under one action
                                            // is rejected even if every other field differs.
                                            if (arguments.Contains(a))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Argument with same index (" + a.ArgumentIndex + ") already defined for action (" + actionName + ")");
                                            }
                                            else
                                            {
                                                arguments.Add(a);
                                                /*setup for new argument*/
                                                argVendor = new List<VendorExtensionDescription>();
                                                // argIndex, argName and argDirection are not reset
                                                // here. Every argument must set them again, which
                                                // the order checks on lines 9 to 11 enforce.
                                                retVal = false;
                                                // Clearing these matters because both are optional;
                                                // otherwise an argument lacking retval or dataType
                                                // would inherit the previous argument's value.
                                                argRelStateVar = null;
                                                argDataType = null;
                                            }
                                        }
                                        // State 7 means an action with a name but no argument
                                        // list. Such an action is still packaged, with an empty
                                        // argument list.
                                        if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15 || currentIndex == 16||
                                            currentIndex == 7)
                                        {
                                            /*package action*/
                                            Action act = new Action(actionIndex, actionName, arguments, actionVendor);
                                            // Action.Equals compares only ActionIndex, so
                                            // duplicate action indexes within one service throw
                                            // 1058.
                                            if (actions.Contains(act))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Action with same index (" + act.ActionIndex + ") already defined for service (" + serviceId + ")");
                                            }
                                            else
                                            {
                                                actions.Add(act);
                                                // Clearing argPending stops the next action, if it
                                                // reaches state 16 without arguments, from packaging
                                                // a leftover argument.
                                                argPending = false;
                                                // New lists again keep the packaged Action's
                                                // arguments and extensions from being altered by the
                                                // next action.
                                                arguments = new List<Argument>();
                                                actionVendor = new List<VendorExtensionDescription>();
                                                argVendor = new List<VendorExtensionDescription>();
                                            }
                                        }
                                        else if (currentIndex != 5)
                                        {
                                            /*action with no arguments*/
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        // State 5 lets the first action begin with nothing to
                                        // close. States 6, 8 to 12 end up in the 1044 branch
                                        // above: an argumentList with no argument, or an argument
                                        // stopped at direction (11), is refused when the next
                                        // action starts. State 6 then makes the field switch parse
                                        // the new index.
                                        currentIndex = 6;
                                    }
                                    else if (prodLine.Index.Equals(1))
                                    {
                                        // The name must come directly after X_ActionIndex; a
                                        // second name line, or one after arguments, meets a
                                        // different state and throws 1044.
                                        if (currentIndex != 6)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 7;
                                    }
                                    else if (prodLine.Index.Equals(2))
                                    {
                                        // argumentList must follow the name directly. Once action
                                        // extensions have been read (state 16), no argument list
                                        // can start, so action extensions have to come after the
                                        // arguments.
                                        if (currentIndex != 7)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 8;
                                    }
                                    else if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        // Action vendor extensions may follow the name, a
                                        // completed argument, or earlier action extensions. They
                                        // are not allowed between X_ActionIndex and name.
                                        if (currentIndex != 7 && currentIndex != 13)
                                        {
                                            if (currentIndex != 14 && currentIndex != 15 && currentIndex != 16)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        // State 16 routes the line into actionVendor in the field
                                        // switch.
                                        currentIndex = 16;
                                    }
                                    else
                                    {
                                        // Level-1 indexes other than 0, 1, 2 and 100 to 199, such
                                        // as 3, are rejected with 1045 rather than 1044.
                                        throw new XDOPAPIException(1045, "Unknown Index: " + line);
                                    }
                                }
                                else if (prodLine.Level.Equals(2))/*info within an argument section*/
                                {
                                    // Level 2 lines belong to an argument: 0 X_ArgumentIndex, 1
                                    // name, 2 direction, 3 retval (optional), 4
                                    // relatedStateVariable, 5 dataType, 100 to 199 argument vendor
                                    // extensions.
                                    if (prodLine.Index.Equals(0))
                                    {
                                        // A new argument may start right after argumentList (state
                                        // 8) or after a previous argument reached state 13, 14 or
                                        // 15. This means every argument after the first needs a
                                        // related variable, datatype or extension before the next
                                        // begins.
                                        if (currentIndex != 8 && currentIndex != 13)
                                        {
                                            if (currentIndex != 14 && currentIndex != 15)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        // Set before packaging, so that a later action extension
                                        // in state 16 still knows an argument is waiting to be
                                        // packaged.
                                        argPending = true;
                                        // In state 8 there is no earlier argument yet, so nothing
                                        // is packaged.
                                        if (currentIndex != 8)
                                        {
                                            /*package argument*/
                                            Argument a = new Argument(argIndex, argName, argDirection, retVal,
                                                    argRelStateVar, argDataType, argVendor);
                                            if (arguments.Contains(a))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Argument with same index (" + a.ArgumentIndex + ") already defined for action (" + actionName + ")");
                                            }
                                            else
                                            {
                                                arguments.Add(a);
                                                /*setup for new argument*/
                                                argVendor = new List<VendorExtensionDescription>();
                                                retVal = false;
                                                argRelStateVar = null;
                                                argDataType = null;
                                            }
                                        }
                                        // State 9 makes the field switch parse the argument index
                                        // as an integer.
                                        currentIndex = 9;
                                    }
                                    else if (prodLine.Index == 1)
                                    {
                                        // Each argument field is accepted only straight after its
                                        // predecessor, which fixes the order X_ArgumentIndex,
                                        // name, direction.
                                        if (currentIndex != 9)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 10;
                                    }
                                    else if (prodLine.Index == 2)
                                    {
                                        if (currentIndex != 10)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 11;
                                    }
                                    else if (prodLine.Index == 3)
                                    {
                                        // retval is accepted only right after direction; the field
                                        // switch then sets retVal from its presence alone.
                                        if (currentIndex != 11)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 12;
                                    }
                                    else if (prodLine.Index == 4)
                                    {// related state variable
                                        // relatedStateVariable may follow direction directly (11)
                                        // when retval is absent, or follow retval (12).
                                        if (currentIndex != 12)
                                        {
                                            if (currentIndex != 11)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        currentIndex = 13;
                                    }
                                    else if (prodLine.Index == 5)
                                    {//datatype
                                        // dataType has the same predecessors as
                                        // relatedStateVariable. It therefore cannot follow
                                        // relatedStateVariable, and an argument carries one or the
                                        // other but not both.
                                        if (currentIndex != 12)
                                        {
                                            if (currentIndex != 11)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        // For example, direction (11) followed by dataType gives
                                        // state 14. A relatedStateVariable line after that finds
                                        // state 14 rather than 11 or 12, and throws 1044.
                                        currentIndex = 14;
                                    }
                                    else if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {//vendor extensions
                                        // Argument vendor extensions have no order check here, so
                                        // a misplaced level-2 extension line still lands in
                                        // argVendor.
                                        currentIndex = 15;
                                    }
                                }
                                else if (prodLine.Level.Equals(0))
                                {/*no longer within an argument section*/
                                    // A level-0 line ends the action list. The last argument is
                                    // packaged first, but only when one is pending, by the same
                                    // rule as the new-action branch.
                                    if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15||
                                        (currentIndex == 16 && argPending))
                                    {
                                        /*package argument*/
                                        Argument a = new Argument(argIndex, argName, argDirection, retVal,
                                                argRelStateVar, argDataType, argVendor);
                                        if (arguments.Contains(a))
                                        {
                                            throw new XDOPAPIException(1058,
                                                "Argument with same index (" + a.ArgumentIndex + ") already defined for action (" + actionName + ")");
                                        }
                                        // No reset is needed after this add, because the action
                                        // section is left right after.
                                        arguments.Add(a);
                                    }
                                    // A last action that has only a name (state 7) is packaged
                                    // here with an empty argument list.
                                    if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15||
                                        currentIndex == 7 || currentIndex == 16)
                                    {
                                        /*package action*/
                                        Action act = new Action(actionIndex, actionName, arguments, actionVendor);
                                        if (actions.Contains(act))
                                        {
                                            throw new XDOPAPIException(1058,
                                                    "Action with same index (" + act.ActionIndex + ") already defined for service (" + serviceId + ")");
                                        }
                                        actions.Add(act);
                                    }
                                    /*step to state variables if necessary*/
                                    if (prodLine.Index.Equals(6))
                                    {
                                        // Moves to the variable section with state 17, so the
                                        // field switch checks this line as the serviceStateTable
                                        // header.
                                        currentIndex = 17;
                                        nextMenuIndex = 8;
                                    }
                                    /*step to vendor extensions if necessary*/
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        // Level-0 vendor indexes also end the action list and are
                                        // stored as service extensions.
                                        nextMenuIndex = 8;/*if comment is not understood, try post tagged vendors extina*/
                                        // State 32 stores this line in serviceVendor through the
                                        // field switch.
                                        currentIndex = 32;
                                    }
                                }
                                else
                                {
                                    // Only levels 0, 1 and 2 are meaningful inside the action
                                    // list; a deeper line throws 1046.
                                    throw new XDOPAPIException(1046, line);
                                }
                                break;
                            case 7:
                                // Accepts only the serviceStateTable line.
                                if (prodLine.Level.Equals(0) && prodLine.Index.Equals(6))
                                {
                                    currentIndex = 17;
                                    nextMenuIndex = 8;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 8:
                                // Level 1 lines belong to a state variable: 0 X_VariableIndex, 1
                                // name, 2 dataType, 3 defaultValue (optional), 4 sendEvents/flags,
                                // 5 allowedValueList or 6 allowedValueRange, 100 to 199 variable
                                // vendor extensions.
                                if (prodLine.Level.Equals(1))
                                {
                                    // The previous variable is packaged before the order check
                                    // below runs. A duplicate index (1058), or a bound that
                                    // Double.Parse rejects, is therefore reported ahead of a
                                    // misplaced line (1044).
                                    if (prodLine.Index.Equals(0))
                                    {
                                        // State 17 means the table header was just read and no
                                        // variable is pending. In every other state the previous
                                        // variable is packaged first.
                                        if (currentIndex != 17)
                                        {
                                            /*variable is interested in an allowed value range*/
                                            Va = new AllowedValueRange((minimum.Equals("") ? Double.NaN : Double.Parse(minimum)),
                                                        (maximum.Equals("")) ? Double.NaN : Double.Parse(maximum),
                                                        (Step.Equals("")) ? Double.NaN : Double.Parse(Step), AR);
                                            /*packaging of allowed value range*/
                                            Variable v = new Variable(Variableindex, Vname, Vtype, defaultValue, Vflaging,
                                                        new AllowedValueList(allowedValues, AL), Va, VV);
                                            // Variable.Equals compares only VariableIndex, so
                                            // duplicate variable indexes within the service throw
                                            // 1058.
                                            if (variableList.Contains(v))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Variable with same index (" + v.VariableIndex + ") already defined for service (" + serviceId + ")");
                                            }
                                            else
                                            {
                                                variableList.Add(v);
                                                /*new variable*/
                                                allowedValues = new List<string>();
                                                AL = new List<VendorExtensionDescription>();
                                                Va = new AllowedValueRange(Double.NaN, Double.NaN, Double.NaN, null);
                                                AR = new List<VendorExtensionDescription>();
                                                // The range is rebuilt from these strings for every
                                                // variable, so clearing them keeps the next variable
                                                // from getting the previous bounds.
                                                minimum = maximum = Step = "";
                                                VV = new List<VendorExtensionDescription>();
                                                // Index, name, type and flags are not reset. The
                                                // order checks force each new variable to supply
                                                // them again.
                                                defaultValue = null;
                                            }
                                        }
                                        // A new variable may only follow a variable that reached
                                        // its flags (22), the table header (17), or the end of an
                                        // allowed value list, range or extension block.
                                        if (currentIndex != 22 && currentIndex != 17 && currentIndex != 24 &&
                                                currentIndex != 25 && currentIndex != 28 && currentIndex != 29 &&
                                                currentIndex != 30 && currentIndex != 31)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        // State 18 makes the field switch parse the variable index
                                        // with Int32.Parse.
                                        currentIndex = 18;
                                    }

                                    // These are separate if statements, not else-if; each tests a
                                    // different index, so at most one runs per line. A level-1
                                    // index that matches none of them, such as 7, leaves
                                    // currentIndex unchanged, and its value goes to the previous
                                    // state's field.
                                    if (prodLine.Index == 1)
                                    {
                                        if (currentIndex != 18)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        // name must follow X_VariableIndex, and dataType must
                                        // follow name, so these three lines always open a variable
                                        // in that order.
                                        currentIndex = 19;
                                    }

                                    if (prodLine.Index == 2)
                                    {
                                        if (currentIndex != 19)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 20;
                                    }

                                    if (prodLine.Index == 3)
                                    {
                                        if (currentIndex != 20)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        // defaultValue is accepted only right after dataType.
                                        currentIndex = 21;
                                    }

                                    if (prodLine.Index == 4)
                                    {
                                        // The flags line may follow defaultValue (21) or dataType
                                        // (20) directly, which is what makes defaultValue
                                        // optional.
                                        if (currentIndex != 21)
                                        {
                                            if (currentIndex != 20)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        currentIndex = 22;
                                    }

                                    // allowedValueList and allowedValueRange both require the
                                    // flags line as predecessor, so a variable can have at most
                                    // one of them.
                                    if (prodLine.Index == 5)
                                    {
                                        if (currentIndex != 22)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 23;
                                    }
                                    if (prodLine.Index == 6)
                                    {
                                        if (currentIndex != 22)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        // State 26 opens the range, whose bounds are then read
                                        // from level-2 lines.
                                        currentIndex = 26;
                                    }
                                    // Variable vendor extensions are accepted at level 1 in any
                                    // state.
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        currentIndex = 31;
                                    }
                                }
                                // Level 2 lines are list entries or range bounds. A line matching
                                // none of the conditions leaves currentIndex unchanged, so its
                                // value is stored again into the field of the previous state.
                                if (prodLine.Level.Equals(2))
                                {
                                    if (prodLine.Index.Equals(0))
                                    {
                                        // Index 0 repeats for every allowed value; each one is
                                        // appended to the list.
                                        if (currentIndex == 23 || currentIndex == 24)
                                        {
                                            currentIndex = 24;
                                        }
                                    }
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        // List vendor extensions may only follow at least one
                                        // allowed value.
                                        if (currentIndex == 24 || currentIndex == 25)
                                        {
                                            currentIndex = 25;
                                        }
                                    }
                                    // Range bounds must come in order: 0 minimum, 1 maximum, 2
                                    // step. Step is optional.
                                    if (prodLine.Index.Equals(0) && currentIndex == 26)
                                    {
                                        currentIndex = 27;
                                    }
                                    // A maximum right after the range header leaves the state at
                                    // 26, so the field switch checks it as that header; a
                                    // "maximum" comment then fails with 1038.
                                    if (prodLine.Index == 1 && currentIndex == 27)
                                    {
                                        currentIndex = 28;
                                    }
                                    // Step is accepted only after maximum; after step (29), range
                                    // extensions may still follow.
                                    if (prodLine.Index == 2 && currentIndex == 28)
                                    {
                                        currentIndex = 29;
                                    }
                                    // Range vendor extensions are taken only from indexes 100 to
                                    // 198, and only after maximum or step.
                                    if (prodLine.Index > 99 && prodLine.Index < 199)
                                    {
                                        if (currentIndex == 29 || currentIndex == 28 || currentIndex == 30)
                                        {
                                            currentIndex = 30;
                                        }
                                    }
                                }
                                // At level 0 inside the variable section only service vendor
                                // extensions (100 to 199) are allowed. Any other top-level line
                                // throws.
                                if (prodLine.Level.Equals(0))
                                {
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        // From state 32, a following X_VariableIndex throws 1044,
                                        // unless packaging the previous variable throws first,
                                        // because 32 is not among the states it accepts; further
                                        // level-0 extensions keep the state at 32.
                                        currentIndex = 32;
                                    }
                                    else
                                    {
                                        // Any other level-0 index inside the variable section,
                                        // such as a repeated serviceStateTable line, throws 1044.
                                        throw new XDOPAPIException(1044, line);
                                    }
                                }
                                break;
                            // nextMenuIndex only ever takes the values handled above, so this
                            // branch flags a corrupted parser state.
                            default:
                                throw new XDOPAPIException(1059);
                        }
                        //*********************************************************************************************************************
                        switch (currentIndex)
                        {
                            case 0:
                                // An empty comment is accepted in every named field. The field is
                                // then identified by position alone, and the comment is checked
                                // only when present.
                                if (prodLine.Comment != "" && prodLine.Comment != "X_ServiceIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_ServiceIndex' but was '" + prodLine.Comment + "'");
                                }
                                serviceIndex = prodLine.Value;
                                break;
                            case 1:
                                if (prodLine.Comment != "" && prodLine.Comment != "serviceType")
                                {
                                    throw new XDOPAPIException(1038, "expected 'serviceType' but was '" + prodLine.Comment + "'");
                                }
                                serviceType = prodLine.Value;
                                break;
                            case 2:
                                if (prodLine.Comment != "" && prodLine.Comment != "serviceId")
                                {
                                    throw new XDOPAPIException(1038, "expected 'serviceId' but was '" + prodLine.Comment + "'");
                                }
                                serviceId = prodLine.Value;
                                break;
                            case 3:
                                if (prodLine.Comment != "" && prodLine.Comment != "majorVersion")
                                {
                                    throw new XDOPAPIException(1038, "expected 'majorVersion' but was '" + prodLine.Comment + "'");
                                }
                                majorVersion = prodLine.Value;
                                break;
                            case 4:
                                if (prodLine.Comment != "" && prodLine.Comment != "minorVersion")
                                {
                                    throw new XDOPAPIException(1038, "expected 'minorVersion' but was '" + prodLine.Comment + "'");
                                }
                                minorVersion = prodLine.Value;
                                break;
                            case 5:
                                if (prodLine.Comment != "" && prodLine.Comment != "actionList")
                                {
                                    throw new XDOPAPIException(1038, "expected 'axtionList' but was '" + prodLine.Comment + "'");
                                }
                                // actionList is a section header and must carry no value; 1060 is
                                // thrown otherwise.
                                if (prodLine.Value != "")
                                {
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError);
                                }
                                break;
                            case 6:
                                if (prodLine.Comment != "" && prodLine.Comment != "X_ActionIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_ActionIndex' but was '" + prodLine.Comment + "'");
                                }
                                // Int32.Parse throws on a non-numeric or out-of-range index. The
                                // catch wraps that as error 1040.
                                actionIndex = Int32.Parse(prodLine.Value);
                                break;
                            case 7:
                                if (prodLine.Comment != "" && prodLine.Comment != "name")
                                {
                                    throw new XDOPAPIException(1038, "expected 'name' but was '" + prodLine.Comment + "'");
                                }
                                // The action name is stored as text with no check for emptiness or
                                // uniqueness; only action indexes must be unique.
                                actionName = prodLine.Value;
                                break;
                            case 8:
                                if (prodLine.Comment != "" && prodLine.Comment != "argumentList")
                                {
                                    throw new XDOPAPIException(1038, "expected 'argumentList' but was '" + prodLine.Comment + "'");
                                }
                                // Like actionList, the argumentList header carries no value; a
                                // non-empty value throws DescriptionLineValueError without the
                                // line text.
                                if (prodLine.Value != "")
                                {
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError);
                                }
                                break;
                            case 9:
                                if (prodLine.Comment != "" && prodLine.Comment != "X_ArgumentIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_ArgumentIndex' but was '" + prodLine.Comment + "'");
                                }
                                // A non-numeric or out-of-range argument index fails Int32.Parse
                                // here and is reported as 1040 by the catch.
                                argIndex = Int32.Parse(prodLine.Value);
                                break;
                            case 10:
                                if (prodLine.Comment != "" && prodLine.Comment != "name")
                                {
                                    throw new XDOPAPIException(1038, "expected 'name' but was '" + prodLine.Comment + "'");
                                }
                                argName = prodLine.Value;
                                break;
                            case 11:
                                if (prodLine.Comment != "" && prodLine.Comment != "direction")
                                {
                                    throw new XDOPAPIException(1038, "expected 'direction' but was '" + prodLine.Comment + "'");
                                }
                                // Direction is stored exactly as given; no set of permitted values
                                // is checked.
                                argDirection = prodLine.Value;
                                break;
                            case 12:// important for uptnp description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "retval")
                                {
                                    throw new XDOPAPIException(1038, "expected 'retval' but was '" + prodLine.Comment + "'");
                                }
                                // Only the presence of the retval line matters; its value is
                                // ignored.
                                retVal = true;
                                break;
                            case 13:
                                if (prodLine.Comment != "" && prodLine.Comment != "relatedStateVariable")
                                {
                                    throw new XDOPAPIException(1038, "expected 'relatedVariable' but was '" + prodLine.Comment + "'");
                                }
                                // The value names a state variable but is not looked up, so a name
                                // with no matching variable is accepted.
                                argRelStateVar = prodLine.Value;
                                break;
                            case 14:// important for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "dataType")
                                {
                                    throw new XDOPAPIException(1038, "expected 'dataType' but was '" + prodLine.Comment + "'");
                                }
                                // Stored as text and not compared with the data types of the
                                // variables.
                                argDataType = prodLine.Value;
                                break;
                            case 15:/*vendor extensions of an argument*/
                                // A vendor extension is stored with its index, comment and value.
                                // The comment is its only name, so an empty one is refused with
                                // 1049.
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription ve = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                // Duplicates are judged by VendorExtensionDescription's own
                                // equality; a repeat within the same owner throws 1050.
                                if (argVendor.Contains(ve))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                // Extensions must differ, by VendorExtensionDescription's
                                // equality, only within one argument; the same extension may
                                // appear on different arguments.
                                argVendor.Add(ve);
                                break;
                            case 16:/*vendor extensions of an action*/
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, "Vendor elements must have an comment: " + line);
                                }
                                VendorExtensionDescription actVE = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (actionVendor.Contains(actVE))
                                {
                                    throw new XDOPAPIException(1050, "vendor extensions already contains extension: " + line);
                                }
                                actionVendor.Add(actVE);
                                break;
                            // State 17 only validates the header line; nothing is stored.
                            case 17:
                                if (prodLine.Comment != "" && (prodLine.Comment != "serviceStateTable"))
                                {
                                    throw new XDOPAPIException(1038, "expected 'variableList' but was '" + prodLine.Comment + "'");
                                }
                                break;
                            case 18:
                                if (prodLine.Comment != "" && prodLine.Comment != "X_VariableIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_VariableIndex' but was '" + prodLine.Comment + "'");
                                }
                                // A non-numeric or out-of-range variable index fails Int32.Parse
                                // and becomes error 1040.
                                Variableindex = Int32.Parse(prodLine.Value);
                                break;
                            case 19:
                                if (prodLine.Comment != "" && prodLine.Comment != "name")
                                {
                                    throw new XDOPAPIException(1038, "expected 'name' but was '" + prodLine.Comment + "'");
                                }
                                Vname = prodLine.Value;
                                break;
                            case 20:
                                if (prodLine.Comment != "" && prodLine.Comment != "dataType")
                                {
                                    throw new XDOPAPIException(1038, "expected 'dataType' but was '" + prodLine.Comment + "'");
                                }
                                Vtype = prodLine.Value;
                                break;
                            case 21:
                                if (prodLine.Comment != "" && prodLine.Comment != "defaultValue")
                                {
                                    throw new XDOPAPIException(1038, "expected 'defaultValue' but was '" + prodLine.Comment + "'");
                                }
                                // An empty defaultValue line gives an empty string, unlike a
                                // missing line, which leaves null.
                                defaultValue = prodLine.Value;
                                break;
                            case 22:
                                if (prodLine.Comment != "" && prodLine.Comment != "sendEvents")
                                {
                                    throw new XDOPAPIException(1038, "expected 'flags' but was '" + prodLine.Comment + "'");
                                }
                                // In this layout sendEvents is mapped to the flags string: "yes"
                                // in any case gives "EQ", and any other value, including empty,
                                // gives "Q".
                                if (prodLine.Value.ToLower().Equals("yes"))
                                {
                                    Vflaging = "EQ";
                                }
                                else
                                {
                                    Vflaging = "Q";
                                }
                                break;
                            case 23: // is also important for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "allowedValueList")
                                {
                                    throw new XDOPAPIException(1038, "expected 'allowedValueList' but was '" + prodLine.Comment + "'");
                                }
                                if (prodLine.Value != "")
                                {//list has no tokens?
                                    // Section headers such as this one carry no value; a non-empty
                                    // value throws with the offending line.
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError, line);
                                }
                                break;
                            case 24: // is also important for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "allowedValue")
                                {
                                    throw new XDOPAPIException(1038, "expected 'allowedValue' but was '" + prodLine.Comment + "'");
                                }
                                // Values are kept in document order, and duplicates are not
                                // rejected.
                                allowedValues.Add(prodLine.Value);
                                break;
                            case 25:
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription VEL = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (AL.Contains(VEL))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                AL.Add(VEL);
                                break;
                            case 26: // also for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "allowedValueRange")
                                {
                                    throw new XDOPAPIException(1038, "expected 'allowedValueRange' but was '" + prodLine.Comment + "'");
                                }
                                if (prodLine.Value != "")
                                {//list has no tokens?
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError, line);
                                }
                                break;
                            case 27:
                                if (prodLine.Comment != "" && prodLine.Comment != "minimum")
                                {
                                    throw new XDOPAPIException(1038, "Iexpected 'minimum' but was '" + prodLine.Comment + "'");
                                }
                                // Stored as text and parsed only when the variable is packaged, so
                                // an invalid bound fails at the next X_VariableIndex or after the
                                // last line.
                                minimum = prodLine.Value;
                                break;
                            case 28:
                                if (prodLine.Comment != "" && prodLine.Comment != "maximum")
                                {
                                    throw new XDOPAPIException(1038, "expected 'maximum' but was '" + prodLine.Comment + "'");
                                }
                                maximum = prodLine.Value;
                                break;
                            case 29:
                                if (prodLine.Comment != "" && prodLine.Comment != "step")
                                {
                                    throw new XDOPAPIException(1038, "expected 'step' but was '" + prodLine.Comment + "'");
                                }
                                // Without a step line, Step stays empty and the packaged range
                                // gets NaN for it.
                                Step = prodLine.Value;
                                break;
                            case 30:
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription VER = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (AR.Contains(VER))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                AR.Add(VER);
                                break;
                            case 31:
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription VEV = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (VV.Contains(VEV))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                VV.Add(VEV);
                                break;
                            // Service-level extensions, collected from either the action or the
                            // variable section.
                            case 32:/*vendor extension on rui tag index*/
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription serVe = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (serviceVendor.Contains(serVe))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                // Service extensions keep document order, whichever section they
                                // came from.
                                serviceVendor.Add(serVe);
                                break;
                            // States with no stored field fall through without effect.
                            default:
                                break;
                        }
                    }
                }
                /*makes sure that there is no left over variable */
                if (nextMenuIndex == 8 && !Vname.Equals(""))
                {
                    // The loop packages a variable only when the next X_VariableIndex arrives, so
                    // the last one is built here with the same range conversion and duplicate
                    // check.
                    Va = new AllowedValueRange((minimum.Equals("") ? Double.NaN : Double.Parse(minimum)),
                                (maximum.Equals("")) ? Double.NaN : Double.Parse(maximum),
                                (Step.Equals("")) ? Double.NaN : Double.Parse(Step), AR);
                    /*packaging of allowed value range*/
                    Variable v = new Variable(Variableindex, Vname, Vtype, defaultValue, Vflaging,
                                new AllowedValueList(allowedValues, AL), Va, VV);
                    if (variableList.Contains(v))
                    {
                        throw new XDOPAPIException(1058,
                            "Variable with same index (" + v.VariableIndex + ") already defined for service (" + serviceId + ")");
                    }
                    else
                    {
                        variableList.Add(v);
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure inside the loop is logged with the line count, including XDOP
                // errors that are rethrown unchanged below.
                Log.Error("Execption in line: " + readLineCount, e);
                // XDOPException and its subtypes are passed on unchanged, so callers see the
                // specific error code. Any other exception, such as a parse failure, becomes 1040
                // with the original as inner exception.
                if (e is XDOPException)
                {
                    throw e;
                }
                else
                {
                    // Gives callers the single code 1040 for other failures, such as a
                    // FormatException or OverflowException from Int32.Parse or Double.Parse, with
                    // the cause kept as inner exception.
                    throw new XDOPAPIException(1040, e);
                }
            }
            // ServiceString, the text after header removal, is kept as the original message, not
            // the full raw message.
            ServiceDescription d = new ServiceDescription(majorVersion, minorVersion, serviceIndex, serviceId, serviceType, utv, actions, variableList, serviceVendor, ServiceString);
            // Returned as the base type Description; FromString casts it back.
            return d;
        }
        
        /// <summary>
        /// gets the vendorExtensions
        /// </summary>
        public List<VendorExtensionDescription> VendorExtensions
        {
            get
            {
                // Returns the stored list itself, not a copy.
                return MyVendorExtensions;
            }
        }

        /// <summary>
        /// Gets the actionList
        /// </summary>
        public List<Action> ActionList
        {
            get
            {
                return MyActionList;
            }
        }

        /// <summary>
        /// gets the variableList
        /// </summary>
        public List<Variable> variableList
        {
            get
            {
                // Returns the parser's variable list, which is empty when the text has no
                // variables.
                return MyVariableList;
            }
        }

        /// <summary>
        /// Gets the service Type
        /// </summary>
        public string ServiceType
        {
            get
            {
                return MyServiceType;
            }
        }

        /// <summary>
        /// Gets the service UTV
        /// </summary>
        public string UTV
        {
            get
            {
                // Empty for UPnP-style descriptions and for default-layout texts without a UTV
                // line.
                return MyUTV;
            }
        }

        /// <summary>
        /// Gets the service MajorVersion
        /// </summary>
        public string MajorVersion
        {
            get
            {
                return MyMajorVersion;
            }
        }

        /// <summary>
        /// Gets the service MinorVersion
        /// </summary>
        public string MinorVersion
        {
            get
            {
                return MyMinorVersion;
            }
        }

        /// <summary>
        /// Gets the service Id
        /// </summary>
        public string ServiceId
        {
            get
            {
                return MyServiceId;
            }
        }

        /*
         * This section transforms the raw RUI-description into a parsed description.
         * It is basically a small state machine, that switches between different features in the description
         * based on the tokens in the description
         */
        internal static Description MakeDescription(ServiceDescriptionResponseMessage serviceMessage, string type)
        {
            // Only a type equal to "upnp" ignoring case, such as "UPnP", selects the UPnP-style
            // parser. Every other value uses the layout below: index 3 is an optional UTV line, 4
            // and 5 are the versions, 6 is actionList and 7 is variableList. A null type throws
            // NullReferenceException from ToLower before any parsing.
            if (type.ToLower().Equals("upnp"))
            {
                return MakeDescriptionUPnPType(serviceMessage);
            }
            
            // The same lazy logger setup as in the UPnP-style parser, since either method may be
            // the first one called.
            LoggerConfig.configLogger();
            if (Log == null)
            {
                Log = Logger.GetLogger(typeof(ServiceDescription));
            }

            /*get rui text*/
            string ServiceString = serviceMessage.Text.Substring(serviceMessage.Text.IndexOf("\r\n") + 2).Replace("\r\n*Z", "");

            /*variables*/
            string serviceIndex = "";
            string serviceType = "";
            string majorVersion = "";
            string minorVersion = "";
            string serviceId = "";
            // Stays empty unless the optional UTV line at index 3 is present.
            string utv = "";
            List<Action> actions = new List<Action>();
            List<VendorExtensionDescription> serviceVendor = new List<VendorExtensionDescription>();

            /*ServiceAction variables*/
            int actionIndex = 0;
            string actionName = "";
            List<Argument> arguments = new List<Argument>();
            List<VendorExtensionDescription> actionVendor = new List<VendorExtensionDescription>();

            /*ArgumentVariables*/
            int argIndex = 0;
            string argName = "";
            string argDirection = "";
            bool retVal = false;
            string argRelStateVar = null;
            string argDataType = null;
            List<VendorExtensionDescription> argVendor = new List<VendorExtensionDescription>();

            /*ServiceStateVariable variables*/
            List<Variable> variableList = new List<Variable>();
            List<string> allowedValues = new List<string>();
            List<VendorExtensionDescription> AL = new List<VendorExtensionDescription>();

            /*ServiceStateVariables variables*/
            int Variableindex = 0;
            string Vname = "";
            string Vtype = "";
            string defaultValue = null;
            string Vflaging = "";
            bool argPending = false;
            AllowedValueRange Va = new AllowedValueRange(Double.NaN, Double.NaN, Double.NaN,null);
            string minimum = "";
            string maximum = "";
            string Step = "";
            List<VendorExtensionDescription> AR = new List<VendorExtensionDescription>();
            List<VendorExtensionDescription> VV = new List<VendorExtensionDescription>();

            string line = null;
            int readLineCount = 0;
            /*const before parsing actions*/
            try
            {
                // The state numbers match those of the UPnP-style parser, with 301 added for the
                // UTV field.
                int currentIndex = 0; /*in which state are we?*/
                int nextMenuIndex = 0;
                StringReader sr = new StringReader(ServiceString);
                while ((line = sr.ReadLine()) != null)
                {
                    readLineCount++;
                    if (!line.Length.Equals(0))/*skips empty lines*/
                    {
                        /*creates a side product for method evaluation of the line*/
                        Description.DescriptionLine prodLine = new Description.DescriptionLine(line, readLineCount);
                        /*depending on the current index, the parser will expect a certain comment at a certain index*/
                        //*********************************************************************************************************************
                        switch (nextMenuIndex)
                        {
                            case 0:
                                if (prodLine.Index.Equals(0) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 0;
                                    nextMenuIndex = 1;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 1:
                                if (prodLine.Index.Equals(1) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 1;
                                    nextMenuIndex = 2;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            // After serviceId this layout accepts an optional UTV line at index 3.
                            // State 301 stands for the UTV field.
                            case 2:
                                if (prodLine.Index.Equals(2) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 2;
                                    nextMenuIndex = 301;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 301:
                                if (prodLine.Index.Equals(3) && prodLine.Level.Equals(0))
                                {
                                    // State 301 sends this line to the UTV case of the field
                                    // switch.
                                    currentIndex = 301;
                                    nextMenuIndex = 3;
                                }
                                else if (prodLine.Index.Equals(4) && prodLine.Level.Equals(0))
                                {
                                    // Without UTV, line index 4 is majorVersion. Every later
                                    // header index is therefore one higher than in the UPnP-style
                                    // layout, while currentIndex keeps the same field numbers.
                                    currentIndex = 3;
                                    nextMenuIndex = 4;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 3:
                                // After UTV only index 4 may follow, so in both cases the versions
                                // are read at indexes 4 and 5.
                                if (prodLine.Index.Equals(4) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 3;
                                    nextMenuIndex = 4;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 4:
                                // Line index 5 is minorVersion here; it maps to field state 4.
                                if (prodLine.Index.Equals(5) && prodLine.Level.Equals(0))
                                {
                                    currentIndex = 4;
                                    nextMenuIndex = 5;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            // 6 opens the action list, 7 jumps to variableList, 100 to 199 jumps
                            // to service extensions.
                            case 5:
                                if (prodLine.Index.Equals(6) && prodLine.Level.Equals(0))
                                {
                                    // Line index 6 here plays the role that index 5 has in the
                                    // UPnP-style layout; field state 5 still checks for
                                    // "actionList".
                                    currentIndex = 5;
                                    nextMenuIndex = 6;
                                }
                                else if (prodLine.Index.Equals(7) && prodLine.Level.Equals(0))
                                {
                                    // The variable section header sits at index 7 in this layout,
                                    // and state 17 checks it against "variableList".
                                    currentIndex = 17;
                                    nextMenuIndex = 8;
                                }
                                else if (prodLine.Index > 99 && prodLine.Index < 200)
                                {
                                    nextMenuIndex = 8;
                                    // Skips both lists and records this line as a service
                                    // extension.
                                    currentIndex = 32;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 6:
                                // The action and argument grammar is the same as in the UPnP-style
                                // parser.
                                if (prodLine.Level.Equals(1))
                                {
                                    // As in the UPnP-style parser, an X_ActionIndex closes the
                                    // pending argument and action; an action with only a name
                                    // (state 7), for example, is packaged with an empty argument
                                    // list.
                                    if (prodLine.Index.Equals(0))
                                    {
                                        if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15 || (currentIndex == 16 && argPending))
                                        {
                                            /*package argument*/
                                            Argument a = new Argument(argIndex, argName, argDirection, retVal,
                                                    argRelStateVar, argDataType, argVendor);
                                            if (arguments.Contains(a))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Argument with same index (" + a.ArgumentIndex + ") already defined for action (" + actionName + ")");
                                            }
                                            else
                                            {
                                                arguments.Add(a);
                                                /*setup for new argument*/
                                                argVendor = new List<VendorExtensionDescription>();
                                                retVal = false;
                                                argRelStateVar = null;
                                                argDataType = null;
                                            }
                                        }
                                        if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15 || currentIndex == 16 ||
                                            currentIndex == 7)
                                        {
                                            /*package action*/
                                            Action act = new Action(actionIndex, actionName, arguments, actionVendor);
                                            if (actions.Contains(act))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Action with same index (" + act.ActionIndex + ") already defined for service (" + serviceId + ")");
                                            }
                                            else
                                            {
                                                actions.Add(act);
                                                argPending = false;
                                                arguments = new List<Argument>();
                                                actionVendor = new List<VendorExtensionDescription>();
                                                argVendor = new List<VendorExtensionDescription>();
                                            }
                                        }
                                        else if (currentIndex != 5)
                                        {
                                            /*action with no arguments*/
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 6;
                                    }
                                    else if (prodLine.Index.Equals(1))
                                    {
                                        if (currentIndex != 6)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 7;
                                    }
                                    else if (prodLine.Index.Equals(2))
                                    {
                                        if (currentIndex != 7)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 8;
                                    }
                                    else if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        if (currentIndex != 7 && currentIndex != 13)
                                        {
                                            if (currentIndex != 14 && currentIndex != 15 && currentIndex != 16)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        currentIndex = 16;
                                    }
                                    else
                                    {
                                        throw new XDOPAPIException(1045, "Unknown Index: " + line);
                                    }
                                }
                                else if (prodLine.Level.Equals(2))/*info within an argument section*/
                                {
                                    if (prodLine.Index.Equals(0))
                                    {
                                        // A new argument can start only after argumentList or a
                                        // completed argument; from retval (12), for instance, it
                                        // throws 1044.
                                        if (currentIndex != 8 && currentIndex != 13)
                                        {
                                            if (currentIndex != 14 && currentIndex != 15)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        argPending = true;
                                        if (currentIndex != 8)
                                        {
                                            /*package argument*/
                                            Argument a = new Argument(argIndex, argName, argDirection, retVal,
                                                    argRelStateVar, argDataType, argVendor);
                                            if (arguments.Contains(a))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Argument with same index (" + a.ArgumentIndex + ") already defined for action (" + actionName + ")");
                                            }
                                            else
                                            {
                                                arguments.Add(a);
                                                /*setup for new argument*/
                                                argVendor = new List<VendorExtensionDescription>();
                                                retVal = false;
                                                argRelStateVar = null;
                                                argDataType = null;
                                            }
                                        }
                                        currentIndex = 9;
                                    }
                                    else if (prodLine.Index == 1)
                                    {
                                        if (currentIndex != 9)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 10;
                                    }
                                    else if (prodLine.Index == 2)
                                    {
                                        if (currentIndex != 10)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 11;
                                    }
                                    else if (prodLine.Index == 3)
                                    {
                                        if (currentIndex != 11)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 12;
                                    }
                                    else if (prodLine.Index == 4)
                                    {// related state variable
                                        if (currentIndex != 12)
                                        {
                                            if (currentIndex != 11)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        currentIndex = 13;
                                    }
                                    else if (prodLine.Index == 5)
                                    {//datatype
                                        if (currentIndex != 12)
                                        {
                                            if (currentIndex != 11)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        currentIndex = 14;
                                    }
                                    else if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {//vendor extensions
                                        currentIndex = 15;
                                    }
                                }
                                else if (prodLine.Level.Equals(0))
                                {/*no longer within an argument section*/
                                    if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15 ||
                                        (currentIndex == 16 && argPending))
                                    {
                                        /*package argument*/
                                        Argument a = new Argument(argIndex, argName, argDirection, retVal,
                                                argRelStateVar, argDataType, argVendor);
                                        if (arguments.Contains(a))
                                        {
                                            throw new XDOPAPIException(1058,
                                                "Argument with same index (" + a.ArgumentIndex + ") already defined for action (" + actionName + ")");
                                        }
                                        arguments.Add(a);
                                    }
                                    if (currentIndex == 13 || currentIndex == 14 || currentIndex == 15 ||
                                        currentIndex == 7 || currentIndex == 16)
                                    {
                                        /*package action*/
                                        Action act = new Action(actionIndex, actionName, arguments, actionVendor);
                                        if (actions.Contains(act))
                                        {
                                            throw new XDOPAPIException(1058,
                                                    "Action with same index (" + act.ActionIndex + ") already defined for service (" + serviceId + ")");
                                        }
                                        actions.Add(act);
                                    }
                                    /*step to state variables if necessary*/
                                    if (prodLine.Index.Equals(7))
                                    {
                                        // Index 7 is this layout's variableList line, so state 17
                                        // checks its comment against "variableList".
                                        currentIndex = 17;
                                        nextMenuIndex = 8;
                                    }
                                    /*step to vendor extensions if necessary*/
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        nextMenuIndex = 8;/*if comment is not understood, try post tagged vendors extina*/
                                        currentIndex = 32;
                                    }
                                }
                                else
                                {
                                    throw new XDOPAPIException(1046, line);
                                }
                                break;
                            case 7:
                                if (prodLine.Level.Equals(0) && prodLine.Index.Equals(6))
                                {
                                    currentIndex = 17;
                                    nextMenuIndex = 8;
                                }
                                else
                                {
                                    throw new XDOPAPIException(1036, line);
                                }
                                break;
                            case 8:
                                // The variable grammar is the same as in the UPnP-style parser.
                                if (prodLine.Level.Equals(1))
                                {
                                    if (prodLine.Index.Equals(0))
                                    {
                                        // Packages the previous variable as the UPnP-style parser
                                        // does. With minimum "1", maximum "5" and step "1" read,
                                        // the range becomes (1, 5, 1) along with the collected
                                        // range extensions.
                                        if (currentIndex != 17)
                                        {
                                            /*variable is interested in an allowed value range*/
                                            Va = new AllowedValueRange((minimum.Equals("") ? Double.NaN : Double.Parse(minimum)),
                                                        (maximum.Equals("")) ? Double.NaN : Double.Parse(maximum),
                                                        (Step.Equals("")) ? Double.NaN : Double.Parse(Step), AR);
                                            /*packaging of allowed value range*/
                                            Variable v = new Variable(Variableindex, Vname, Vtype, defaultValue, Vflaging,
                                                        new AllowedValueList(allowedValues, AL), Va, VV);
                                            if (variableList.Contains(v))
                                            {
                                                throw new XDOPAPIException(1058,
                                                    "Variable with same index (" + v.VariableIndex + ") already defined for service (" + serviceId + ")");
                                            }
                                            else
                                            {
                                                variableList.Add(v);
                                                /*new variable*/
                                                allowedValues = new List<string>();
                                                AL = new List<VendorExtensionDescription>();
                                                Va = new AllowedValueRange(Double.NaN, Double.NaN, Double.NaN, null);
                                                AR = new List<VendorExtensionDescription>();
                                                minimum = maximum = Step = "";
                                                VV = new List<VendorExtensionDescription>();
                                                defaultValue = null;
                                            }
                                        }
                                        // The same predecessor states as in the UPnP-style parser;
                                        // a new variable straight after dataType (20), for
                                        // instance, throws 1044 once the previous variable is
                                        // packaged.
                                        if (currentIndex != 22 && currentIndex != 17 && currentIndex != 24 &&
                                                currentIndex != 25 && currentIndex != 28 && currentIndex != 29 &&
                                                currentIndex != 30 && currentIndex != 31)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 18;
                                    }

                                    if (prodLine.Index == 1)
                                    {
                                        if (currentIndex != 18)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 19;
                                    }

                                    if (prodLine.Index == 2)
                                    {
                                        if (currentIndex != 19)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 20;
                                    }

                                    if (prodLine.Index == 3)
                                    {
                                        if (currentIndex != 20)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 21;
                                    }

                                    if (prodLine.Index == 4)
                                    {
                                        if (currentIndex != 21)
                                        {
                                            if (currentIndex != 20)
                                            {
                                                throw new XDOPAPIException(1044, line);
                                            }
                                        }
                                        currentIndex = 22;
                                    }

                                    if (prodLine.Index == 5)
                                    {
                                        if (currentIndex != 22)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 23;
                                    }
                                    if (prodLine.Index == 6)
                                    {
                                        if (currentIndex != 22)
                                        {
                                            throw new XDOPAPIException(1044, line);
                                        }
                                        currentIndex = 26;
                                    }
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        currentIndex = 31;
                                    }
                                }
                                if (prodLine.Level.Equals(2))
                                {
                                    if (prodLine.Index.Equals(0))
                                    {
                                        if (currentIndex == 23 || currentIndex == 24)
                                        {
                                            currentIndex = 24;
                                        }
                                    }
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        if (currentIndex == 24 || currentIndex == 25)
                                        {
                                            currentIndex = 25;
                                        }
                                    }
                                    if (prodLine.Index.Equals(0) && currentIndex == 26)
                                    {
                                        currentIndex = 27;
                                    }
                                    if (prodLine.Index == 1 && currentIndex == 27)
                                    {
                                        currentIndex = 28;
                                    }
                                    if (prodLine.Index == 2 && currentIndex == 28)
                                    {
                                        currentIndex = 29;
                                    }
                                    if (prodLine.Index > 99 && prodLine.Index < 199)
                                    {
                                        if (currentIndex == 29 || currentIndex == 28 || currentIndex == 30)
                                        {
                                            currentIndex = 30;
                                        }
                                    }
                                }
                                if (prodLine.Level.Equals(0))
                                {
                                    if (prodLine.Index > 99 && prodLine.Index < 200)
                                    {
                                        currentIndex = 32;
                                    }
                                    else
                                    {
                                        throw new XDOPAPIException(1044, line);
                                    }
                                }
                                break;
                            default:
                                throw new XDOPAPIException(1059);
                        }
                        //*********************************************************************************************************************
                        switch (currentIndex)
                        {
                            case 0:
                                if (prodLine.Comment != "" && prodLine.Comment != "X_ServiceIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_ServiceIndex' but was '" + prodLine.Comment + "'");
                                }
                                serviceIndex = prodLine.Value;
                                break;
                            case 1:
                                if (prodLine.Comment != "" && prodLine.Comment != "serviceType")
                                {
                                    throw new XDOPAPIException(1038, "expected 'serviceType' but was '" + prodLine.Comment + "'");
                                }
                                serviceType = prodLine.Value;
                                break;
                            case 2:
                                if (prodLine.Comment != "" && prodLine.Comment != "serviceId")
                                {
                                    throw new XDOPAPIException(1038, "expected 'serviceId' but was '" + prodLine.Comment + "'");
                                }
                                serviceId = prodLine.Value;
                                break;
                            case 3:
                                if (prodLine.Comment != "" && prodLine.Comment != "majorVersion")
                                {
                                    throw new XDOPAPIException(1038, "expected 'majorVersion' but was '" + prodLine.Comment + "'");
                                }
                                majorVersion = prodLine.Value;
                                break;
                            // The UTV value is stored as given and stays empty when the line is
                            // absent.
                            case 301:
                                if (prodLine.Comment != "" && prodLine.Comment != "UTV") 
                                {
                                    throw new XDOPAPIException(1038, "expected 'UTV' but was '" + prodLine.Comment + "'");
                                }
                                // utv keeps its initial empty string when the text goes from
                                // serviceId straight to majorVersion.
                                utv = prodLine.Value;
                                break;
                            case 4:
                                if (prodLine.Comment != "" && prodLine.Comment != "minorVersion")
                                {
                                    throw new XDOPAPIException(1038, "expected 'minorVersion' but was '" + prodLine.Comment + "'");
                                }
                                minorVersion = prodLine.Value;
                                break;
                            case 5:
                                if (prodLine.Comment != "" && prodLine.Comment != "actionList")
                                {
                                    throw new XDOPAPIException(1038, "expected 'axtionList' but was '" + prodLine.Comment + "'");
                                }
                                if (prodLine.Value != "")
                                {
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError);
                                }
                                break;
                            case 6:
                                if (prodLine.Comment != "" && prodLine.Comment != "X_ActionIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_ActionIndex' but was '" + prodLine.Comment + "'");
                                }
                                actionIndex = Int32.Parse(prodLine.Value);
                                break;
                            case 7:
                                if (prodLine.Comment != "" && prodLine.Comment != "name")
                                {
                                    throw new XDOPAPIException(1038, "expected 'name' but was '" + prodLine.Comment + "'");
                                }
                                actionName = prodLine.Value;
                                break;
                            case 8:
                                if (prodLine.Comment != "" && prodLine.Comment != "argumentList")
                                {
                                    throw new XDOPAPIException(1038, "expected 'argumentList' but was '" + prodLine.Comment + "'");
                                }
                                if (prodLine.Value != "")
                                {
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError);
                                }
                                break;
                            case 9:
                                if (prodLine.Comment != "" && prodLine.Comment != "X_ArgumentIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_ArgumentIndex' but was '" + prodLine.Comment + "'");
                                }
                                argIndex = Int32.Parse(prodLine.Value);
                                break;
                            case 10:
                                if (prodLine.Comment != "" && prodLine.Comment != "name")
                                {
                                    throw new XDOPAPIException(1038, "expected 'name' but was '" + prodLine.Comment + "'");
                                }
                                argName = prodLine.Value;
                                break;
                            case 11:
                                if (prodLine.Comment != "" && prodLine.Comment != "direction")
                                {
                                    throw new XDOPAPIException(1038, "expected 'direction' but was '" + prodLine.Comment + "'");
                                }
                                argDirection = prodLine.Value;
                                break;
                            case 12:// important for uptnp description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "retval")
                                {
                                    throw new XDOPAPIException(1038, "expected 'retval' but was '" + prodLine.Comment + "'");
                                }
                                retVal = true;
                                break;
                            case 13:
                                // The comment expected here is "relatedVariable", unlike
                                // "relatedStateVariable" in the UPnP-style layout.
                                if (prodLine.Comment != "" && prodLine.Comment != "relatedVariable")
                                {
                                    throw new XDOPAPIException(1038, "expected 'relatedVariable' but was '" + prodLine.Comment + "'");
                                }
                                argRelStateVar = prodLine.Value;
                                break;
                            case 14:// important for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "dataType")
                                {
                                    throw new XDOPAPIException(1038, "expected 'dataType' but was '" + prodLine.Comment + "'");
                                }
                                argDataType = prodLine.Value;
                                break;
                            case 15:/*vendor extensions of an argument*/
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription ve = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (argVendor.Contains(ve))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                argVendor.Add(ve);
                                break;
                            case 16:/*vendor extensions of an action*/
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, "Vendor elements must have an comment: " + line);
                                }
                                VendorExtensionDescription actVE = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (actionVendor.Contains(actVE))
                                {
                                    throw new XDOPAPIException(1050, "vendor extensions already contains extension: " + line);
                                }
                                actionVendor.Add(actVE);
                                break;
                            case 17:
                                // This layout names the variable section header "variableList".
                                if (prodLine.Comment != "" && (prodLine.Comment != "variableList"))
                                {
                                    throw new XDOPAPIException(1038, "expected 'variableList' but was '" + prodLine.Comment + "'");
                                }
                                break;
                            case 18:
                                if (prodLine.Comment != "" && prodLine.Comment != "X_VariableIndex")
                                {
                                    throw new XDOPAPIException(1038, "expected 'X_VariableIndex' but was '" + prodLine.Comment + "'");
                                }
                                Variableindex = Int32.Parse(prodLine.Value);
                                break;
                            case 19:
                                if (prodLine.Comment != "" && prodLine.Comment != "name")
                                {
                                    throw new XDOPAPIException(1038, "expected 'name' but was '" + prodLine.Comment + "'");
                                }
                                Vname = prodLine.Value;
                                break;
                            case 20:
                                if (prodLine.Comment != "" && prodLine.Comment != "dataType")
                                {
                                    throw new XDOPAPIException(1038, "expected 'dataType' but was '" + prodLine.Comment + "'");
                                }
                                Vtype = prodLine.Value;
                                break;
                            case 21:
                                if (prodLine.Comment != "" && prodLine.Comment != "defaultValue")
                                {
                                    throw new XDOPAPIException(1038, "expected 'defaultValue' but was '" + prodLine.Comment + "'");
                                }
                                defaultValue = prodLine.Value;
                                break;
                            case 22:
                                if (prodLine.Comment != "" && prodLine.Comment != "flags")
                                {
                                    throw new XDOPAPIException(1038, "expected 'flags' but was '" + prodLine.Comment + "'");
                                }
                                // In this layout the flags value is stored verbatim, with no
                                // mapping.
                                Vflaging = prodLine.Value;
                                break;
                            case 23: // is also important for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "allowedValueList")
                                {
                                    throw new XDOPAPIException(1038, "expected 'allowedValueList' but was '" + prodLine.Comment + "'");
                                }
                                if (prodLine.Value != "")
                                {//list has no tokens?
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError, line);
                                }
                                break;
                            case 24: // is also important for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "allowedValue")
                                {
                                    throw new XDOPAPIException(1038, "expected 'allowedValue' but was '" + prodLine.Comment + "'");
                                }
                                // Each allowedValue line appends one entry, so three such lines
                                // give a three-item list in that order.
                                allowedValues.Add(prodLine.Value);
                                break;
                            case 25:
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription VEL = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (AL.Contains(VEL))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                AL.Add(VEL);
                                break;
                            case 26: // also for UPnP description creation
                                if (prodLine.Comment != "" && prodLine.Comment != "allowedValueRange")
                                {
                                    throw new XDOPAPIException(1038, "expected 'allowedValueRange' but was '" + prodLine.Comment + "'");
                                }
                                if (prodLine.Value != "")
                                {//list has no tokens?
                                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.DescriptionLineValueError, line);
                                }
                                break;
                            case 27:
                                if (prodLine.Comment != "" && prodLine.Comment != "minimum")
                                {
                                    throw new XDOPAPIException(1038, "Iexpected 'minimum' but was '" + prodLine.Comment + "'");
                                }
                                minimum = prodLine.Value;
                                break;
                            case 28:
                                if (prodLine.Comment != "" && prodLine.Comment != "maximum")
                                {
                                    throw new XDOPAPIException(1038, "expected 'maximum' but was '" + prodLine.Comment + "'");
                                }
                                maximum = prodLine.Value;
                                break;
                            case 29:
                                if (prodLine.Comment != "" && prodLine.Comment != "step")
                                {
                                    throw new XDOPAPIException(1038, "expected 'step' but was '" + prodLine.Comment + "'");
                                }
                                Step = prodLine.Value;
                                break;
                            case 30:
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription VER = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (AR.Contains(VER))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                AR.Add(VER);
                                break;
                            case 31:
                                if (prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049, line);
                                }
                                VendorExtensionDescription VEV = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (VV.Contains(VEV))
                                {
                                    throw new XDOPAPIException(1050, line);
                                }
                                VV.Add(VEV);
                                break;
                            case 32:/*vendor extension on rui tag index*/
                                if(prodLine.Comment.Equals(""))
                                {//vendor extension must have a comment!
                                    throw new XDOPAPIException(1049,line);
                                }
                                VendorExtensionDescription serVe = new VendorExtensionDescription(prodLine.Index, prodLine.Comment, prodLine.Value);
                                if (serviceVendor.Contains(serVe))
                                {
                                    throw new XDOPAPIException(1050,line);
                                }
                                serviceVendor.Add(serVe);
                                break;
                            default:
                                break;
                        }
                    }
                }
                /*makes sure that there is no left over variable */
                if (nextMenuIndex == 8 && !Vname.Equals(""))
                {
                    // A text that ends inside a variable, for example after minimum "0" and
                    // maximum "10", gets that variable built here with range (0, 10, NaN).
                    Va = new AllowedValueRange((minimum.Equals("") ? Double.NaN : Double.Parse(minimum)),
                                (maximum.Equals("")) ? Double.NaN : Double.Parse(maximum),
                                (Step.Equals("")) ? Double.NaN : Double.Parse(Step), AR);
                    /*packaging of allowed value range*/
                    Variable v = new Variable(Variableindex, Vname, Vtype, defaultValue, Vflaging,
                                new AllowedValueList(allowedValues, AL), Va, VV);
                    if (variableList.Contains(v))
                    {
                        throw new XDOPAPIException(1058,
                            "Variable with same index (" + v.VariableIndex + ") already defined for service (" + serviceId + ")");
                    }
                    else
                    {
                        variableList.Add(v);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("Execption in line: " + readLineCount, e);
                if (e is XDOPException)
                {
                    throw e;
                }
                else
                {
                    throw new XDOPAPIException(1040, e);
                }
            }
            // The description keeps the UTV read from line index 3, or an empty string when that
            // line was absent.
            ServiceDescription d = new ServiceDescription(majorVersion, minorVersion, serviceIndex, serviceId, serviceType, utv, actions, variableList, serviceVendor, ServiceString);
            return d;
        }

        /// <summary>
        /// Constructs a ServiceDescription from a String containing the XDOP protocol string of the service description
        /// </summary>
        /// <param name="description"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static ServiceDescription FromString(string description, ProtocolParameter parameter)
        {
            // parameter.DescriptionType chooses the layout. The casts succeed when makeMessage
            // returns a ServiceDescriptionResponseMessage and MakeDescription a
            // ServiceDescription; any other runtime type throws InvalidCastException.
            return (ServiceDescription)MakeDescription((ServiceDescriptionResponseMessage)ServiceDescriptionResponseMessage.makeMessage(description), parameter.DescriptionType);
        }


        /// <summary>
        /// Gets the service index
        /// </summary>
        public string ServiceIndex
        {
            get
            {
                return MyServiceIndex;
            }
        }


        /// <summary>
        /// Constructs an instance of ServiceDescription, used by the servicedesription.makeDescription method
        /// </summary>
        /// <param name="majorVersion"></param>
        /// <param name="minorVersion"></param>
        /// <param name="serviceIndex"></param>
        /// <param name="serviceId"></param>
        /// <param name="serviceType"></param>
        /// <param name="utv"></param>
        /// <param name="actionList"></param>
        /// <param name="variableList"></param>
        /// <param name="vendorExtensions"></param>
        /// <param name="message"></param>
        private ServiceDescription(string majorVersion, string minorVersion, string serviceIndex, string serviceId, string serviceType, string utv,
            List<Action> actionList, List<Variable> variableList, List<VendorExtensionDescription> vendorExtensions,string message)
        {
            // Stores each argument as given; the lists are the parser's own objects, with no copy
            // made.
            MyServiceIndex = serviceIndex;
            // OrginalMessage is a public field, so it can be reassigned after construction, and
            // XDOPMessage then returns the new value.
            OrginalMessage = message;
            MyActionList = actionList;
            MyMajorVersion = majorVersion;
            MyMinorVersion = minorVersion;
            MyServiceId = serviceId;
            MyVariableList = variableList;
            MyUTV = utv;
            MyServiceType = serviceType;
            MyVendorExtensions = vendorExtensions;
        }
        #endregion

        /// <summary>
        /// Gets the original description message
        /// </summary>
        public override string XDOPMessage
        {
            // Returns the text after the removed first line, not the message's full Text.
            get { return OrginalMessage; }
        }

        /// <summary>
        /// equivalent of UPnP actions
        /// </summary>
        public struct Action
        {
            /// <summary>
            /// Unique within the service's action list. A default Action has index 0 and null name
            /// and lists.
            /// </summary>
            private int MyActionIndex;
            private string MyName;
            /// <summary>
            /// The same list object the parser filled while reading this action's arguments.
            /// </summary>
            private List<Argument> MyArgumentList;
            private List<VendorExtensionDescription> MyVendorExtensions;

        /*def Equals*/
            public override bool Equals(object obj)
            {
                // Two actions are equal whenever their indexes match, whatever their names or
                // arguments; the parser's Contains checks rely on this to reject duplicate
                // indexes.
                if (!(obj is Action)) return false;
                return (ActionIndex == ((Action)obj).ActionIndex);
            }

            public override int GetHashCode()
            {
                // The index itself is the hash, which keeps it consistent with Equals.
                return (ActionIndex);
            }

            /// <summary>
            /// Gets the List of Vendor extensions
            /// </summary>
            public List<VendorExtensionDescription> VendorExtensions
            {
                get
                {
                    // Returns the stored list reference; the parser gives each action its own
                    // list.
                    return (MyVendorExtensions);
                }
            }

            // Read-only properties
            public int ActionIndex
            {
                get { return MyActionIndex; }
            }

            public string Name
            {
                get { return MyName; }
            }

            /// <summary>
            /// gets the argumentList
            /// </summary>
            public List<Argument> ArgumentList
            {
                get { return MyArgumentList; }
            }

            // Constructor
            public Action(int x_ActionIndex, string name, List<Argument> argumentList, List<VendorExtensionDescription> vendorExtensions)
            {
                // Keeps references to the given lists rather than copies. The parser creates new
                // lists after each packaging, which keeps one action's data from leaking into the
                // next.
                MyActionIndex = x_ActionIndex;
                MyName = name;
                MyArgumentList = argumentList;
                MyVendorExtensions = vendorExtensions;
            }
        }
        /// <summary>
        /// equivalent to UPnP arguments
        /// </summary>
        public struct Argument
        {
            /// <summary>
            /// Unique only within its action; two actions may each have an argument 0.
            /// </summary>
            private int MyArgumentIndex;
            private string MyName;
            private string MyDirection;
            /// <summary>
            /// True when the argument had a retval line, whatever that line's value.
            /// </summary>
            private bool MyRetVal;
            /// <summary>
            /// Null when the argument had no relatedStateVariable line, or relatedVariable line in
            /// the default layout.
            /// </summary>
            private string MyRelatedVariable;
            /// <summary>
            /// Null when no dataType line was read for the argument.
            /// </summary>
            private string MyDataType;
            private List<VendorExtensionDescription> MyVendorExtensions;
            /*def Equals*/
            public override bool Equals(object obj)
            {
                // Compares the private index field directly; as with Action, every other field is
                // ignored.
                if (!(obj is Argument)) return false;
                return (MyArgumentIndex == ((Argument)obj).MyArgumentIndex);
            }

            public override int GetHashCode()
            {
                // Hashes only the index, matching Equals.
                return (MyArgumentIndex);
            }
            /// <summary>
            /// gets the VendorExtensions without XDOP_V
            /// </summary>
            public List<VendorExtensionDescription> VendorExtensions
            {
                get
                {
                    return MyVendorExtensions;
                }
            }

            /// <summary>
            /// gets the argument dataType
            /// </summary>
            public string DataType
            {
                get
                {
                    return MyDataType;
                }
            }

            // Read-only properties
            public int ArgumentIndex
            {
                get { return MyArgumentIndex; }
            }
            public string Name
            {
                get { return MyName; }
            }
            public string Direction
            {
                get { return MyDirection; }
            }
            public bool RetVal
            {
                get { return MyRetVal; }
            }
            public string RelatedVariable
            {
                get { return MyRelatedVariable; }
            }

            // Constructor
            public Argument(int x_ArgumentIndex, string name, string direction, bool retVal, string relatedStateVariable,
                    string dataType, List<VendorExtensionDescription> vendorExtensions)
            {
                // Stores the list reference given; the parser replaces its argument extension list
                // after each argument.
                MyArgumentIndex = x_ArgumentIndex;
                MyName = name;
                MyDirection = direction;
                MyRetVal = retVal;
                MyRelatedVariable = relatedStateVariable;
                MyDataType = dataType;
                MyVendorExtensions = vendorExtensions;
            }
        }
        /// <summary>
        /// has no equivalent to Upnp
        /// </summary>
        public struct AllowedValueList
        {
            /// <summary>
            /// From the parser this is never null, though it may be empty; a default
            /// AllowedValueList has null lists.
            /// </summary>
            private List<string> MyAllowedValues;
            private List<VendorExtensionDescription> MyVendorExtensions;
            public List<string> AllowedValues
            {
                get
                {
                    return (MyAllowedValues);
                }
            }
            public List<VendorExtensionDescription> VendorExtensions
            {
                get
                {
                    return (MyVendorExtensions);
                }
            }
            public AllowedValueList(List<string> allowedValues, List<VendorExtensionDescription> vendorExtensions)
            {
                MyAllowedValues = allowedValues;
                MyVendorExtensions = vendorExtensions;
            }
        }
        /// <summary>
        /// equivalent to UPnP variable
        /// </summary>
        public struct Variable
        {
            /// <summary>
            /// Unique within the service's variable list, which the parser enforces through Equals.
            /// </summary>
            private int MyVariableIndex;
            private string MyName;
            private string MyDataType;
            /// <summary>
            /// Null when no defaultValue line was read, and an empty string when the line had no
            /// value.
            /// </summary>
            private string MyDefaultValue;
            /// <summary>
            /// "EQ" or "Q" for UPnP-style descriptions, mapped from sendEvents; the raw flags value
            /// otherwise.
            /// </summary>
            private string MyFlags;
            /// <summary>
            /// Always built by the parser, even for variables without a list, whose AllowedValues
            /// is then empty.
            /// </summary>
            private AllowedValueList MyAllowedValueList;
            /// <summary>
            /// Always built by the parser; bounds that were not given are NaN.
            /// </summary>
            private AllowedValueRange MyAllowedValueRange;
            private List<VendorExtensionDescription> MyVendorExtensions;

            /*def Eqauls*/
            public override bool Equals(object obj)
            {
                // Only the variable index decides equality, which the parser uses to reject a
                // second variable with the same index.
                if(!(obj is Variable))return false;
                return VariableIndex.Equals(((Variable)obj).VariableIndex);
            }

            public override int GetHashCode()
            {
                return VariableIndex;
            }

            /// <summary>
            /// Gets the vendor extensions
            /// </summary>
            public List<VendorExtensionDescription> VendorExtensions
            {
                get
                {
                    return MyVendorExtensions;
                }
            }

            // Read-only properties
            public int VariableIndex
            {
                get { return MyVariableIndex; }
            }
            public string Name
            {
                get { return MyName; }
            }
            public string DataType
            {
                get { return MyDataType; }
            }
            public string DefaultValue
            {
                get { return MyDefaultValue; }
            }
            public string Flags
            {
                // See MyFlags for how the value differs between the two layouts.
                get { return MyFlags; }
            }
            public AllowedValueList AllowedValueList
            {
                get { return MyAllowedValueList; }
            }
            public AllowedValueRange AllowedValueRange
            {
                // Test bounds with double.IsNaN, since NaN compares unequal to every value, itself
                // included.
                get { return MyAllowedValueRange; }
            }

            // Constructor
            public Variable(int x_VariableIndex, string name, string dataType, string defaultValue, string Flags,
                 AllowedValueList allowedValueList, AllowedValueRange allowedValueRange,List<VendorExtensionDescription> vendorExtensions)
            {
                MyVariableIndex = x_VariableIndex;
                MyName = name;
                MyFlags = Flags;
                MyDataType = dataType;
                MyDefaultValue = defaultValue;
                MyAllowedValueList = allowedValueList;
                MyAllowedValueRange = allowedValueRange;
                MyVendorExtensions = vendorExtensions;
            }
        }
        /// <summary>
        /// equivalent to upnp allowedValueRange
        /// </summary>
        public struct AllowedValueRange
        {
            /// <summary>
            /// NaN marks a bound that was not given.
            /// </summary>
            private double MyMinimum;
            private double MyMaximum;
            private double MyStep;
            /// <summary>
            /// Null only in the parser's placeholder range; ranges stored in variables carry the
            /// list collected from range extensions.
            /// </summary>
            private List<VendorExtensionDescription> MyVendorExtensions;

            public List<VendorExtensionDescription> VendorExtensions
            {
                get
                {
                    return (MyVendorExtensions);
                }
            }
            public double Minimum
            {
                get
                {
                    return (MyMinimum);
                }
            }
            public double Maximum
            {
                get
                {
                    return (MyMaximum);
                }
            }
            public double Step
            {
                get
                {
                    return (MyStep);
                }
            }

            public AllowedValueRange(double minimum, double maximum, double step, List<VendorExtensionDescription> vendorExtensions)
            {
                MyStep = step;
                MyMaximum = maximum;
                MyMinimum = minimum;
                MyVendorExtensions = vendorExtensions;
            }
        }
    }
}
