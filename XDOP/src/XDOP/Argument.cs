using System;
using System.Linq;

namespace XDOP
{
    /// <summary>
    /// Argument is an in-, out- or inout parameter from action.
    /// </summary>
    public class Argument
    {

        #region private attributes

        private int MyIndex;
        private string MyValue;

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the index of the <see cref="XDOP.Argument"/>.
        /// </summary>
        public int Index
        {

            get
            {

                return MyIndex;

            }

            set
            {

                MyIndex = value;

            }
        }

        /// <summary>
        /// Gets or sets the value of the <see cref="XDOP.Argument"/>.
        /// </summary>
        public string Value
        {

            get
            {

                return MyValue;

            }

            set
            {

                MyValue = value;

            }

        }

        #endregion

        #region constructor

        /// <summary>
        /// Creates a new instance of the <see cref="XDOP.Argument"/> class with a specified <paramref name="index"/>
        /// and <paramref name="newValue"/>.
        /// </summary>
        /// <param name="index">The index to be used, 0 based index.</param>
        /// <param name="newValue">The value to be used.</param>
        public Argument(int index, string newValue)
        {

            MyValue = newValue;
            MyIndex = index;
        }

        
        #endregion



        /// <summary>
        /// Index concatenated with ':' and Value
        /// </summary>
        public override string ToString()
        {
            // Example: index 2 with value "on" gives "2:on".
            return MyIndex.ToString() + ":" + MyValue;
        }


    }
}
