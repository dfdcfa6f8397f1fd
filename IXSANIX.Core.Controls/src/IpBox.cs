/*
 * Provides a WinForms control for typing an IPv4 address into four text boxes of up to three
 * characters each, laid out in one table row with disabled "." boxes between them. Keystrokes
 * first pass through MaskIpAddr, which lets through only digits, the dot and Backspace, and moves
 * focus between the boxes. Each box's TextChanged handler then removes stray characters, reports
 * parts above 255 through TxtValue and moves focus on when a part reaches three characters. The
 * Text property joins the four boxes into a dotted string on read, and splits and range-checks a
 * dotted string on write. MaskIpAddr tells the boxes apart by their Name strings, so the designer
 * names txtIp1 to txtIp4 must be kept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// 输入IP地址的控件
    /// </summary>
    public class IpBox : System.Windows.Forms.UserControl
    {        
        /// <summary>
        /// White panel that holds the bordered textBox1 and, on top of it, the table of part and
        /// dot boxes.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Multiline bordered text box sized to the whole panel; the borderless part boxes sit over
        /// it, so it only draws the frame.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// textBox5, textBox6 and textBox7 are disabled boxes that only show the "." separators, in
        /// table columns 1, 3 and 5.
        /// </summary>
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox6;
        /// <summary>
        /// txtIp1 to txtIp4 hold the four address parts in columns 0, 2, 4 and 6, each limited to
        /// three characters.
        /// </summary>
        private System.Windows.Forms.TextBox txtIp1;
        private System.Windows.Forms.TextBox txtIp4;
        private System.Windows.Forms.TextBox txtIp3;
        private System.Windows.Forms.TextBox txtIp2;
        private System.Windows.Forms.TextBox textBox5;
        /// <summary>
        /// Last value read or written through Text; the getter rebuilds it from the boxes on every
        /// read.
        /// </summary>
        private string _text = "";


        public IpBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(), then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.txtIp1 = new System.Windows.Forms.TextBox();
            this.txtIp4 = new System.Windows.Forms.TextBox();
            this.txtIp3 = new System.Windows.Forms.TextBox();
            this.txtIp2 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(99, 25);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.76238F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.77227F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.75247F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.71287F));
            this.tableLayoutPanel1.Controls.Add(this.textBox7, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox6, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtIp1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtIp4, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtIp3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtIp2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox5, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(94, 21);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // textBox7
            // 
            this.textBox7.BackColor = System.Drawing.Color.White;
            this.textBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox7.Enabled = false;
            this.textBox7.Location = new System.Drawing.Point(66, 0);
            this.textBox7.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(2, 14);
            this.textBox7.TabIndex = 11;
            this.textBox7.Text = ".";
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.White;
            this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox6.Enabled = false;
            this.textBox6.Location = new System.Drawing.Point(42, 0);
            this.textBox6.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(2, 14);
            this.textBox6.TabIndex = 10;
            this.textBox6.Text = ".";
            // 
            // txtIp1
            // 
            this.txtIp1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIp1.Location = new System.Drawing.Point(0, 0);
            this.txtIp1.Margin = new System.Windows.Forms.Padding(0);
            this.txtIp1.MaxLength = 3;
            this.txtIp1.Multiline = true;
            this.txtIp1.Name = "txtIp1";
            this.txtIp1.Size = new System.Drawing.Size(18, 21);
            this.txtIp1.TabIndex = 0;
            this.txtIp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.txtIp1.TextChanged += new System.EventHandler(this.txtIp1_TextChanged);
            // 
            // txtIp4
            // 
            this.txtIp4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIp4.Location = new System.Drawing.Point(71, 0);
            this.txtIp4.Margin = new System.Windows.Forms.Padding(0);
            this.txtIp4.MaxLength = 3;
            this.txtIp4.Multiline = true;
            this.txtIp4.Name = "txtIp4";
            this.txtIp4.Size = new System.Drawing.Size(23, 21);
            this.txtIp4.TabIndex = 6;
            this.txtIp4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIp4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            this.txtIp4.TextChanged += new System.EventHandler(this.txtIp4_TextChanged);
            // 
            // txtIp3
            // 
            this.txtIp3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIp3.Location = new System.Drawing.Point(47, 0);
            this.txtIp3.Margin = new System.Windows.Forms.Padding(0);
            this.txtIp3.MaxLength = 3;
            this.txtIp3.Multiline = true;
            this.txtIp3.Name = "txtIp3";
            this.txtIp3.Size = new System.Drawing.Size(18, 21);
            this.txtIp3.TabIndex = 4;
            this.txtIp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIp3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            this.txtIp3.TextChanged += new System.EventHandler(this.txtIp3_TextChanged);
            // 
            // txtIp2
            // 
            this.txtIp2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIp2.Location = new System.Drawing.Point(24, 0);
            this.txtIp2.Margin = new System.Windows.Forms.Padding(0);
            this.txtIp2.MaxLength = 3;
            this.txtIp2.Multiline = true;
            this.txtIp2.Name = "txtIp2";
            this.txtIp2.Size = new System.Drawing.Size(17, 21);
            this.txtIp2.TabIndex = 2;
            this.txtIp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIp2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            this.txtIp2.TextChanged += new System.EventHandler(this.txtIp2_TextChanged);
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(19, 0);
            this.textBox5.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(2, 14);
            this.textBox5.TabIndex = 9;
            this.textBox5.Text = ".";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(1, 0);
            this.textBox1.Margin = new System.Windows.Forms.Padding(0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(96, 25);
            this.textBox1.TabIndex = 8;
            // 
            // IpBox
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IpBox";
            this.Size = new System.Drawing.Size(99, 25);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
        /// <summary>
        /// Each key handler passes its own box, because MaskIpAddr picks the next and previous box
        /// by comparing textBox.Name with literal names such as "txtIp1".
        /// </summary>
        private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MaskIpAddr(txtIp1,e);
        }

        private void textBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MaskIpAddr(txtIp2,e);
        }

        private void textBox3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MaskIpAddr(txtIp3,e);
        }

        private void textBox4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MaskIpAddr(txtIp4,e);
        }
        /// <summary>
        /// 对IP地址信息的屏蔽处理
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="e"></param>
        private void MaskIpAddr(System.Windows.Forms.TextBox textBox,System.Windows.Forms.KeyPressEventArgs e)
        {
            // Length before the key is applied; together with SelectionLength it shows how many
            // characters will remain once the typed key replaces any selection.
            int nLength = textBox.Text.Length;

            //只能输入数字、小数点或者Backspace键
            if (char.IsDigit(e.KeyChar) || e.KeyChar == 46||e.KeyChar == 8)
            {
                //不是退格键的时候
                if (e.KeyChar != 8)
                {
                    //输入的数字在从0到9（这里我不加验证，主要是为了指针自动往后移）
                    if (nLength - textBox.SelectionLength == 2&&e.KeyChar!='.')//255
                    {
                        // This runs only when two characters stay outside the selection, so this
                        // is the three-digit value the key would complete; for "25" plus '6' it is
                        // 256.
                        string strValue = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.KeyChar.ToString());
                        #region 验证功能
                        //---------------------------------------------------//
                        if (textBox.Name == "txtIp1"&&int.Parse(strValue)>255)
                        {
                            // Returning without setting e.Handled lets the key through, so the box
                            // then holds a value such as 256, and its TextChanged handler reports
                            // it through TxtValue and clears the box.
                            textBox.Focus();
                            return;
                        }
                        else if (textBox.Name == "txtIp1")
                        {
                            // A valid third digit in the first part moves focus to the second part
                            // and selects its text, so typing there overwrites it.
                            txtIp2.Focus();
                            txtIp2.SelectAll();
                        }
                        if (textBox.Name == "txtIp2"&&int.Parse(strValue)>255)
                        {
                            textBox.Focus();
                            return;
                        }
                        else if (textBox.Name == "txtIp2")
                        {
                            txtIp3.Focus();
                            txtIp3.SelectAll();
                        }
                        if (textBox.Name == "txtIp3"&&int.Parse(strValue)>255)
                        {
                            textBox.Focus();
                            return;
                        }
                        else if (textBox.Name == "txtIp3")
                        {
                            txtIp4.Focus();
                            txtIp4.SelectAll();
                        }
                        // The fourth part has no following box, so a valid value leaves focus
                        // where it is.
                        if (textBox.Name == "txtIp4"&&int.Parse(strValue)>255)
                        {
                            textBox.Focus();
                            return;

                        }
                        //---------------------------------------------------//
                        #endregion
                    }
                    else if (e.KeyChar == '.')
                    {
                        //输入的第一个数字为冒点
                        if (textBox.Name == "txtIp1" && textBox.Text != "")
                        {
                            // A dot typed after a non-empty part jumps to the next part; in an
                            // empty part it does nothing, so "." can't skip a part.
                            txtIp2.Focus();
                            txtIp2.SelectAll();
                        }
                        //输入的第二个数字为冒点
                        if (textBox.Name == "txtIp2" && textBox.Text != "")
                        {
                            txtIp3.Focus();
                            txtIp3.SelectAll();
                        }
                        //输入的第三个数字为冒点
                        if (textBox.Name == "txtIp3" && textBox.Text != "")
                        {
                            txtIp4.Focus();
                            txtIp4.SelectAll();
                        }
                        //冒点本身不输入到文本框中，第四个数字也不让它输入冒点
                        e.Handled = true;
                        // e.Handled is set to true just above, so the dot itself never reaches any
                        // box, including the fourth.
                        return;
                    }
                }
                #region 删除光标前面的字符
                else
                {
                    //输入的第二个字段的第一个数值
                    if (textBox.Name == "txtIp2" && textBox.Text == "")
                    {
                        // Backspace in an empty part moves focus to the end of the previous part,
                        // so the user can keep deleting backwards across the separators.
                        txtIp1.Focus();
                        txtIp1.SelectionStart = txtIp1.Text.Length;
                    }
                    //输入的第三个字段的第一个数值
                    if (textBox.Name == "txtIp3" && textBox.Text == "")
                    {
                        txtIp2.Focus();
                        txtIp2.SelectionStart = txtIp2.Text.Length;
                    }
                    //输入的第四个字段的第一个数值
                    if (textBox.Name == "txtIp4" && textBox.Text == "")
                    {
                        txtIp3.Focus();
                        txtIp3.SelectionStart = txtIp3.Text.Length;
                    }
                    // Backspace is always passed on to the box so that its normal deletion still
                    // takes place.
                    e.Handled = false;
                    return;
                }
                #endregion
            }
            else
            {
                // Any other character, such as a letter, a space or a control character, is
                // discarded.
                e.Handled = true;
            }
        }
        #region Text属性：获取或设置 IP 地址
        /// <summary>
        /// 获取或设置 IP 地址
        /// </summary>
        [Browsable(true)]
        public string Text
        {
            get
            {
                // An address with any empty part is reported as an empty string, not as a partial
                // address.
                if(txtIp1.Text==""
                    ||txtIp2.Text==""
                    ||txtIp3.Text==""
                    ||txtIp4.Text=="")
                {
                    _text="";
                    return _text;
                }
                _text = Convert.ToInt32(txtIp1.Text) + "."
                    + Convert.ToInt32(txtIp2.Text) + "."
                    + Convert.ToInt32(txtIp3.Text) + "."
                    + Convert.ToInt32(txtIp4.Text);
                return _text;
            }
            set
            {
                // Null and empty input both clear all four boxes.
                if (value!=null&&value!="")
                {
                    // Counts reasons to reject the input; any count above zero clears the control.
                    int sum=0;
                    #region IP地址赋值
                    if (value != "")
                    {
                        string[] _textArr = value.Split('.');
                        // Fewer than four dot-separated parts is a rejection: "10.0.0" splits into
                        // 3 parts, so sum becomes 1.
                        if (_textArr.Length < 4)
                        {
                            sum += 1;
                        }
                        int i = 0;
                        for (int n = 0; n < _textArr.Length; n++)
                        {
                            if (int.TryParse(_textArr[n], out i))
                            {
                                if(i>=0&&i<=255)
                                {
                                    continue;
                                }
                                else
                                {
                                    sum+=1;
                                    break;
                                }
                                
                            }
                            else
                            {
                                sum+=1;
                                break;
                            }
                        }
                    }
                    #endregion
                    if (sum >0)
                    {
                        _text = "";
                        txtIp1.Text = "";
                        txtIp2.Text = "";
                        txtIp3.Text = "";
                        txtIp4.Text = "";
                    }
                    else
                    {
                        // Assigning each box runs its TextChanged handler, so a three-digit part
                        // such as "192" also moves focus to the next box.
                        string[] _textArr = value.Split('.');
                        txtIp1.Text = _textArr[0];
                        txtIp2.Text = _textArr[1];
                        txtIp3.Text = _textArr[2];
                        txtIp4.Text = _textArr[3];
                    }
                }
                else
                {
                    txtIp1.Text = "";
                    txtIp2.Text = "";
                    txtIp3.Text = "";
                    txtIp4.Text = "";

                }
                _text = value;
            }
        } 
        #endregion

        #region 每次修改文本就进行判断

        /// <summary>
        /// IP的第一个的TextBox修改发送变化事件
        /// </summary>
        private void txtIp1_TextChanged(object sender, EventArgs e)
        {
            // Empty text, such as after a box is cleared, needs no checks.
            if (txtIp1.Text != "")
            {
                #region 防止可以输入其它字符
                int value = 0;
                // Only the last character is tested, since typing adds at most one character at a
                // time.
                if (txtIp1.Text[txtIp1.Text.Length - 1].ToString() != ".")
                {
                    if (int.TryParse(txtIp1.Text[txtIp1.Text.Length - 1].ToString(), out value) == false)
                    {
                        // Replace removes every copy of that character, not just the last one;
                        // "1a" becomes "1". Setting Text runs this handler again on the shorter
                        // text before the return.
                        txtIp1.Text = txtIp1.Text.Replace(txtIp1.Text[txtIp1.Text.Length - 1].ToString(), "");
                        // Moves the caret back to the end after the text was reassigned.
                        txtIp1.Select(txtIp1.Text.Length, 0);
                        return;
                    }

                }
                #endregion

                if (txtIp1.Text.Replace(".", "").Length > 0)
                {
                    // NumberStyles.None accepts only the digits 0 to 9, with no sign or spaces, so
                    // anything else clears the box. char.IsDigit in MaskIpAddr also accepts
                    // non-ASCII digits, which int.TryParse rejects.
                    if (int.TryParse(txtIp1.Text.Replace(".", ""), NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        TxtValue(value, txtIp1);
                    else
                        txtIp1.Text = "";
                }

                if (txtIp1.Text.Length > 0)
                {
                    #region 如果输入的第一个文本框为小数点则给小数点消掉
                    // A trailing dot is removed and focus moves to the second part, matching what
                    // MaskIpAddr does for a typed dot.
                    if (txtIp1.Text[txtIp1.Text.Length - 1].ToString() == ".")
                    {
                        txtIp1.Text = txtIp1.Text.Replace(".", "");
                        txtIp2.Focus();
                    }
                    #endregion
                    else if (txtIp1.Text.Length == 3)//当第一个IP满足3位的时候进入第二个TXT输入状态
                        txtIp2.Focus();
                }                
            }
        }

        /// <summary>
        /// 校验IP段的数值不超过255，否则提示并清空该文本框
        /// </summary>
        private bool TxtValue(int txtvalue, TextBox txtBox)
        {
            // Values from 0 to 255 pass unchanged. Above that, a localized message keyed "IpValue"
            // is shown with the number in front, e.g. "256: ...", and the box is cleared and
            // refocused.
            if (txtvalue > 255)
            {
                string strTiShi = MultiLanguageSet.GetString("IpValue", @"不是一个有效的ip值，请指定一个介于0 和255 之间的数值");
                MessageBox.Show(txtvalue + ": " + strTiShi);
                // Clearing the box runs its TextChanged handler again, which stops at once because
                // the text is empty.
                txtBox.Text = "";
                txtBox.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// IP的第二个的TextBox修改发送变化事件
        /// </summary>
        private void txtIp2_TextChanged(object sender, EventArgs e)
        {
            // Same steps as the first part's handler, but moves on to the third part.
            if (txtIp2.Text != "")
            {
                #region 防止可以输入其它字符
                int value = 0;
                if (txtIp2.Text[txtIp2.Text.Length - 1].ToString() != ".")
                {
                    if (int.TryParse(txtIp2.Text[txtIp2.Text.Length - 1].ToString(), out value) == false)
                    {
                        txtIp2.Text = txtIp2.Text.Replace(txtIp2.Text[txtIp2.Text.Length - 1].ToString(), "");
                        txtIp2.Select(txtIp2.Text.Length, 0);
                        return;
                    }
                } 
                #endregion
                if (txtIp2.Text.Replace(".", "").Length > 0)
                {
                    if (int.TryParse(txtIp2.Text.Replace(".", ""), NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        TxtValue(value, txtIp2);
                    else
                        txtIp2.Text = "";
                }


                if (txtIp2.Text.Length > 0)
                {
                    #region 如果输入的第一个文本框为小数点则给小数点消掉,并焦点移动到第三个文本框中
                    if (txtIp2.Text[txtIp2.Text.Length - 1].ToString() == ".")
                    {
                        txtIp2.Text = txtIp2.Text.Replace(".", "");
                        txtIp3.Focus();
                    }
                    #endregion
                    else if (txtIp2.Text.Length == 3)//当第二个IP满足3位的时候进入第三个TXT输入状态
                        txtIp3.Focus();
                }
            }
        }
        /// <summary>
        /// IP的第三个的TextBox修改发送变化事件
        /// </summary>
        private void txtIp3_TextChanged(object sender, EventArgs e)
        {
            // Same steps as the first part's handler, but moves on to the fourth part.
            if (txtIp3.Text != "")
            {
                #region 防止可以输入其它字符
                int value = 0;
                if (txtIp3.Text[txtIp3.Text.Length - 1].ToString() != ".")
                {
                    if (int.TryParse(txtIp3.Text[txtIp3.Text.Length - 1].ToString(), out value) == false)
                    {
                        txtIp3.Text = txtIp3.Text.Replace(txtIp3.Text[txtIp3.Text.Length - 1].ToString(), "");
                        txtIp3.Select(txtIp3.Text.Length, 0);
                        return;
                    }
                } 
                #endregion
                if (txtIp3.Text.Replace(".", "").Length > 0)
                {
                    if (int.TryParse(txtIp3.Text.Replace(".", ""), NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        TxtValue(value, txtIp3);
                    else
                        txtIp3.Text = "";
                }


                if (txtIp3.Text.Length > 0)
                {
                    #region 如果输入的第一个文本框为小数点则给小数点消掉
                    if (txtIp3.Text[txtIp3.Text.Length - 1].ToString() == ".")
                    {
                        txtIp3.Text = txtIp3.Text.Replace(".", "");
                        txtIp4.Focus();
                    }
                    #endregion
                    else if (txtIp3.Text.Length == 3)//当第三个IP满足3位的时候进入第四个TXT输入状态
                        txtIp4.Focus();
                }
            }
        }
        /// <summary>
        /// IP的第四个的TextBox修改发送变化事件
        /// </summary>
        private void txtIp4_TextChanged(object sender, EventArgs e)
        {
            // Same steps as the first part's handler; as the last part it never moves focus
            // elsewhere, and a trailing dot is only removed.
            if (txtIp4.Text != "")
            {
                #region 防止可以输入其它字符
                int value = 0;
                if (txtIp4.Text[txtIp4.Text.Length - 1].ToString() != ".")
                {
                    if (int.TryParse(txtIp4.Text[txtIp4.Text.Length - 1].ToString(), out value) == false)
                    {
                        txtIp4.Text = txtIp4.Text.Replace(txtIp4.Text[txtIp4.Text.Length - 1].ToString(), "");
                        txtIp4.Select(txtIp4.Text.Length, 0);
                        return;
                    }
                }
                #endregion
                if (txtIp4.Text.Replace(".", "").Length > 0)
                {
                    if (int.TryParse(txtIp4.Text.Replace(".", ""), NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        TxtValue(value, txtIp4);
                    else
                        txtIp4.Text = "";
                }


                if (txtIp4.Text.Length > 0)
                {
                    #region 如果输入的第一个文本框为小数点则给小数点消掉
                    if (txtIp4.Text[txtIp4.Text.Length - 1].ToString() == ".")
                    {
                        txtIp4.Text = txtIp4.Text.Replace(".", "");
                        txtIp4.Focus();
                    }
                    #endregion
                    else if (txtIp4.Text.Length == 3)//当第四个IP满足3位的时候不进入进行判断
                        txtIp4.Focus();
                }
            }
        } 
        #endregion
    }

}
