/*
 * Shows one XDOP description as a two-column list of field names and values, indented by nesting
 * level. updateView clears the list, asks XDOPCore for the description selected by the indices and
 * adds one row per field, placing nested devices, services, actions, arguments and variables one
 * or two levels deeper. Both indices negative selects the root description. Only the service index
 * negative selects the device description. Every other combination selects a service description,
 * including a negative device index with a non-negative service index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using XDOP;

namespace XDOP.General
{
    class DescriptionListView:ListView
    {
        
        /// <summary>
        /// Details view is what makes the two columns appear. Fill docking overrides the location
        /// and size set just before it, so the parent's layout decides the bounds.
        /// </summary>
        public DescriptionListView()
        {
            this.Location = new System.Drawing.Point(200,8);
            this.Size = new System.Drawing.Size(300,300);
            this.View =  System.Windows.Forms.View.Details;        
            this.Dock =  System.Windows.Forms.DockStyle.Fill;
            this.Columns.Add("Description",250,HorizontalAlignment.Left);
            this.Columns.Add("Value", 250, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Level 1 gives no indentation and each further level adds four spaces, so level 3 puts
        /// eight spaces before the description. For level 1, strings[0] starts as null and ends up
        /// as just the description.
        /// </summary>
        public void addLine(int ebene, string description, string wert)
        {
            string[] strings=new string[2];
            for (int i = 1; i < ebene; i++ )
            {
                strings[0] += "    ";
            }
            strings[0] += description;
            strings[1] = wert;
            ListViewItem lvi = new ListViewItem(strings);
            // Lets each sub-item keep its own style instead of taking the item's style.
            lvi.UseItemStyleForSubItems = false;

            this.Items.Add(lvi);
        }

        /// <summary>
        /// Each call replaces the whole list, and each branch returns after filling it, so only one
        /// description type is shown at a time.
        /// </summary>
        public void updateView(int serviceIndex, int deviceIndex, int comIdentifier)
        {
            this.Items.Clear();
            XDOPCore core = XDOPCore.GetInstance();
            if (serviceIndex < 0 && deviceIndex < 0)
            {
                // A returned description of the wrong type throws InvalidCastException here.
                XDOP.RootDescription rdes =(XDOP.RootDescription) core.GetDescription(comIdentifier, deviceIndex, serviceIndex, global::XDOP.Description.DescriptionTypes.RootDescription, null, null);
                this.addLine(1, "DescriptionType", rdes.DescriptionType);
                this.addLine(1, "MajorVersion", rdes.MajorVersion);
                this.addLine(1, "MinorVersion", rdes.MinorVersion);
                this.addLine(1, "MaxRequestLength", rdes.MaxRequestLength);
                // Each child device adds three level-2 rows: its type, UDN and index.
                foreach (RootDescription.Device d in rdes.DeviceList)
                {
                    this.addLine(2, "DeviceType", d.DeviceType);
                    this.addLine(2, "UDN", d.UDN);
                    this.addLine(2, "X_DeviceIndex", d.DeviceIndex.ToString());
                }
                return;
            }
            else if (serviceIndex < 0 && deviceIndex >= 0)
            {
                XDOP.DeviceDescription ddes =(XDOP.DeviceDescription) core.GetDescription(comIdentifier, deviceIndex, serviceIndex, global::XDOP.Description.DescriptionTypes.DeviceDescription, null, null);
                this.addLine(1, "DeviceType", ddes.DeviceType);
                this.addLine(1, "EPC", ddes.EPC);
                this.addLine(1, "FriendlyName", ddes.FriendlyName);
                this.addLine(1, "Manufacturer", ddes.Manufacturer);
                this.addLine(1, "ManufacturerURL", ddes.ManufacturerURL);
                this.addLine(1, "ModelDescription", ddes.ModelDescription);
                this.addLine(1, "ModelName", ddes.ModelName);
                this.addLine(1, "ModelNumber", ddes.ModelNumber);
                this.addLine(1, "ModelURL", ddes.ModelURL);
                this.addLine(1, "SerialNumber", ddes.SerialNumber);
                this.addLine(1, "UDN", ddes.UDN);
                this.addLine(1, "X_DeviceIndex", ddes.DeviceIndex);
                foreach (DeviceDescription.Service s in ddes.ServiceList)
                {
                    this.addLine(2, "SericeId", s.ServiceId);
                    this.addLine(2, "ServiceType", s.ServiceType);
                    this.addLine(2, "UTV", s.ServiceUTV);
                    this.addLine(2, "X_ServiceIndex",s.ServiceIndex.ToString());
                }
                return;

            }
            else
            {
                XDOP.ServiceDescription des2 = null;
                des2 = (XDOP.ServiceDescription)core.GetDescription(comIdentifier, deviceIndex, serviceIndex, global::XDOP.Description.DescriptionTypes.ServiceDescription, null, null);

                this.addLine(1, "MajorVersion", des2.MajorVersion);
                this.addLine(1, "MinorVersion", des2.MinorVersion);
                this.addLine(1, "ServiceId", des2.ServiceId);
                this.addLine(1, "ServiceType", des2.ServiceType);

                // Actions come first, each followed by its arguments at level 3; all state
                // variables are listed after them.
                foreach (XDOP.ServiceDescription.Action action in des2.ActionList)
                {
                    this.addLine(2, "Action Name", action.Name);
                    this.addLine(2, "X_ActionIndex", action.ActionIndex.ToString());

                    foreach (XDOP.ServiceDescription.Argument arg in action.ArgumentList)
                    {
                        this.addLine(3, "Argument Name", arg.Name);

                        this.addLine(3, "X_ArgumentIndex", arg.ArgumentIndex.ToString());
                        this.addLine(3, "Direction", arg.Direction);
                        this.addLine(3, "RetVal", arg.RetVal.ToString());
                        this.addLine(3, "RelatedVariable", arg.RelatedVariable);
                        this.addLine(3, "dataType", arg.DataType);

                    }


                }


                foreach (XDOP.ServiceDescription.Variable variable in des2.variableList)
                {
                    this.addLine(2, "Variable Name", variable.Name);
                    this.addLine(2, "X_VariableIndex", variable.VariableIndex.ToString());
                    this.addLine(2, "Flags", variable.Flags);
                    this.addLine(2, "DefaultValue", variable.DefaultValue);
                    this.addLine(2, "DataType", variable.DataType);
                    
                    // Range rows and allowed-value rows sit at level 3 under their variable. One
                    // AllowedValue row is added per entry, and none when the list is empty.
                    this.addLine(3, "AllowedValueRange.Maximum", variable.AllowedValueRange.Maximum.ToString());
                    this.addLine(3, "AllowedValueRange.Minimum", variable.AllowedValueRange.Minimum.ToString());
                    this.addLine(3, "AllowedValueRange.Step", variable.AllowedValueRange.Step.ToString());
                    
                    XDOP.ServiceDescription.AllowedValueList list = variable.AllowedValueList;
                    foreach (string s in list.AllowedValues)
                    {
                        this.addLine(3, "AllowedValue",s);
                    }


                }
                return;
            }
        }
    }
}
