/*
 * Shows a left-docked tree of the devices and services listed in one transport's root and device
 * descriptions. When a node is selected, it passes that node's service and device indices to a
 * DescriptionListView. Node texts carry the indices ("Root", "Device 3", "Service 2"), and the
 * selection handler parses them back, so UpdateView and the handler must agree on that text
 * format.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using XDOP;


namespace XDOP.General
{
    class MyTreeView:TreeView
    {

        private DescriptionListView MyView;
        /// <summary>
        /// Transport id whose descriptions are shown; a negative value passed to the constructor
        /// leaves the tree without nodes.
        /// </summary>
        private int MycomIdentifier;

        /// <summary>
        /// Konstructor for treeview
        /// </summary>
        /// <param name="comIdentifier">the com identifier to get the description from</param>
        /// <param name="view">the list view to display the output</param>
        public MyTreeView(int comIdentifier, DescriptionListView view)
        {
            this.Size = new Size(150, 300);
            this.Location = new Point(8, 10);
            // Runs before MyView is assigned, which works because UpdateView only reads
            // descriptions and adds nodes.
            if (comIdentifier >=0)
                this.UpdateView(comIdentifier);
            MycomIdentifier = comIdentifier;
            MyView = view;
            this.Dock = DockStyle.Left;
            this.AfterSelect += new TreeViewEventHandler(MyTreeView_AfterSelect);
        }

        /// <summary>
        /// Method to update the whole treeview
        /// </summary>
        /// <param name="comIdentifier"></param>
        public void UpdateView(int comIdentifier)
        {
            TreeNode root;
            try
            {
                MycomIdentifier = comIdentifier;
                XDOPCore xdop = XDOPCore.GetInstance();
                // Any failure here or in the loop below reaches the catch before the root node is
                // added, so the tree then shows only the error node.
                RootDescription rd = (RootDescription)xdop.GetDescription(comIdentifier, 0, 0, Description.DescriptionTypes.RootDescription,null,null);
                root = new TreeNode("Root");
                foreach (RootDescription.Device d in rd.DeviceList)
                {
                    TreeNode device = new TreeNode("Device " + d.DeviceIndex);
                    // Each device's description is requested with service index -1, and its
                    // service numbers become child nodes of the device node.
                    DeviceDescription dd = (DeviceDescription)xdop.GetDescription(comIdentifier, d.DeviceIndex, -1, Description.DescriptionTypes.DeviceDescription, null, null);
                    foreach (DeviceDescription.Service s in dd.ServiceList)
                    {
                        TreeNode service = new TreeNode("Service " + s.ServiceIndex);
                        device.Nodes.Add(service);
                    }
                    root.Nodes.Add(device);
                }
                this.Nodes.Add(root);
            }
            catch (Exception)
            {
                TreeNode error = new TreeNode("Error accessing Description");
                this.Nodes.Add(error);
            }
        }

        /// <summary>
        /// Method to fill the listview if an item is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                string nodeText = e.Node.Text;

                // root, no index
                if (nodeText.Equals("Root"))
                {
                    MyView.updateView(-1, -1, MycomIdentifier);
                }

                // device, only device index
                else if (nodeText.StartsWith("Device"))
                {
                    // Takes the text after the first space: "Device 3" gives device index 3. A
                    // text that does not parse ends in the catch.
                    int pos = nodeText.IndexOf(" ");
                    String deviceIndex = nodeText.Substring(pos + 1);
                    MyView.updateView(-1, int.Parse(deviceIndex), MycomIdentifier);
                }

                // service has parent
                else if (e.Node.Parent != null)
                {
                    // Any other node with a parent is taken as a service: "Service 2" under
                    // "Device 3" gives updateView(2, 3, id), with the service index first.
                    int pos = nodeText.IndexOf(" ");
                    String serviceIndex = nodeText.Substring(pos + 1);
                    nodeText = e.Node.Parent.Text;
                    pos = nodeText.IndexOf(" ");
                    String deviceIndex = nodeText.Substring(pos + 1);
                    MyView.updateView(int.Parse(serviceIndex), int.Parse(deviceIndex), MycomIdentifier);
                }

                else
                {
                    // Reached for nodes without a parent other than Root, such as the error node.
                    MyView.Clear();
                }
            }
            catch (Exception exp)
            {
                // Failures are shown in the list view itself, with message and stack trace.
                MyView.Items.Clear();
                MyView.addLine(1, "Error accessing description", exp.Message + ", " + exp.StackTrace);
            }
        }

    }
}
