/*
 * A Windows Forms dialog that lets the user map each row of a fixed list of CSV output columns to
 * one field of a log class held in a tbl_logMapFile. The constructor fills the CSV and log-class
 * lists from the map and decides which timestamp warnings to show. Picking a log class rebuilds
 * its field list. The MAP button is enabled only while all three lists have a selection, and it
 * adds or updates one entry of the map's csvLogMap. Mapping edits change the passed map object
 * straight away; Apply also saves it to its metaFilename and returns Yes, while Cancel only
 * returns Cancel. The two skew properties must be set before the form loads, because Load copies
 * them into the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using System.Threading;
using System.ComponentModel;

namespace PelnoVo.FenneNo
{
  /// <summary>
  /// A CSV field is identified everywhere by its row position in lv_csvFields, so the order of
  /// csvFieldNames fixes each csvFieldIndex stored in csvLogMap.
  /// </summary>
  public class w_logmapper : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox sle_selectedCsvField;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btn_clearMap;
    private System.Windows.Forms.TextBox sle_logSourceFieldMap;
    private System.Windows.Forms.Button btn_useSelected;
    private System.Windows.Forms.ListView lv_csvFields;
    private System.Windows.Forms.ColumnHeader ch_field;
    private System.Windows.Forms.ListView lv_logClassFields;
    private System.Windows.Forms.ColumnHeader ch_log_fields;
    private System.Windows.Forms.ListView lv_logClasses;
    private System.Windows.Forms.ColumnHeader ch_logGroup;
    private System.Windows.Forms.ColumnHeader ch_noRecords;
    private System.Windows.Forms.Button btn_cancel;
    private System.Windows.Forms.Button btn_apply;
    private System.Windows.Forms.ColumnHeader ch_log_id;
    private System.Windows.Forms.ColumnHeader ch_fieldMapping;
    private Label st_warn_noTimestamp;
    private Label st_warn_time;
    private Label st_warn_date;
    private TextBox sle_skewTimeValue;
    private CheckBox cbx_skewTime;
    private CheckBox cbx_auto;
    private GroupBox groupBox2;
        
    /// <summary>
    /// The caller's map object, edited in place by the MAP and CLEAR MAPPING buttons and saved by
    /// Apply.
    /// </summary>
    private tbl_logMapFile m_mapFile = null;
    /// <summary>
    /// Copied into the skew checkbox on Load and updated whenever that checkbox changes, so the
    /// caller can read it after the dialog closes.
    /// </summary>
    public bool bSkewTime { get {return m_bSkewTime;} set {m_bSkewTime = value;} } 
    private bool m_bSkewTime = false;
    /// <summary>
    /// A value of 0 is treated as automatic: Load ticks AUTO for it, and ticking AUTO forces it
    /// back to 0 through the text box.
    /// </summary>
    public long lSkewTimeValue { get {return m_lSkewTimeValue;} set {m_lSkewTimeValue = value;} } 
    private long m_lSkewTimeValue = 0;

    /// <summary>
    /// Item order in lv_logClasses follows logClasses, which lets later handlers index logClasses
    /// by list row.
    /// </summary>
    public w_logmapper(string aFilename, tbl_logMapFile aMap)
    {
        bool lb_dateAssigned = false;
        bool lb_timeAssigned = false;
	      bool lb_timeStampSource = false;

        InitializeComponent();

        this.m_mapFile = aMap;

        this.lv_csvFields.Items.Clear();
        foreach(string lstr_field in this.m_mapFile.csvFieldNames)
        {
          this.lv_csvFields.Items.Add(lstr_field);
        }

        this.lv_logClassFields.Items.Clear();
        this.lv_logClasses.Items.Clear();
        foreach(tbl_logMapFile.tbl_logClass lo_class in this.m_mapFile.logClasses)
        {
          // A single class with a non-zero dateStamp is enough to count the whole map as having a
          // timestamp source.
          if(lb_timeStampSource == false && lo_class.dateStamp != 0)
          {
            lb_timeStampSource = true;
          }

          this.lv_logClasses.Items.Add(lo_class.className);
        }

        foreach(tbl_logMapFile.tbl_csvMapping lo_map in aMap.csvLogMap)
        {
          // A date mapping counts only if it points at a real field (index not 0), or at field 0
          // ($logTime$) while some class has a timestamp. For example, index 0 with no timestamped
          // class leaves the date warning showing.
          if(lo_map.csvFieldIndex == tbl_logMapFile.C_CSV_DATE)
          {
              if(lo_map.logClassFieldIndex == 0 && lb_timeStampSource == true
              || lo_map.logClassFieldIndex != 0)
              {
                  lb_dateAssigned = true;
              }
          }
          else if(lo_map.csvFieldIndex == tbl_logMapFile.C_CSV_TIME)
          {
              if(lo_map.logClassFieldIndex == 0 && lb_timeStampSource == true
              || lo_map.logClassFieldIndex != 0)
              {
                  lb_timeAssigned = true;
              }
          }
        }

        st_warn_noTimestamp.Visible = !lb_timeStampSource;
        st_warn_date.Visible = !lb_dateAssigned;
        st_warn_time.Visible = !lb_timeAssigned;

        // Starting result of the dialog; Apply and Cancel overwrite it with Yes or Cancel.
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Removes the blue-on-white colouring painted by LostFocus from every item, so the list's
    /// normal selection highlight shows while it has focus.
    /// </summary>
    private void lv_logClassFields_GotFocus(object sender, EventArgs e)
    {
      foreach(ListViewItem lo_item in lv_logClassFields.Items)
      {
        if(lo_item.BackColor != this.lv_logClassFields.BackColor)
        {
          if(lo_item.Selected)
          {
            lo_item.BackColor = this.lv_logClassFields.BackColor;
            lo_item.ForeColor = this.lv_logClassFields.ForeColor;
          }
          else
          {
            lo_item.BackColor = this.lv_logClassFields.BackColor;
            lo_item.ForeColor = this.lv_logClassFields.ForeColor;
          }
        }
      }
    }

    /// <summary>
    /// After about 50 ms on a worker thread, the completion handler paints the selected items blue
    /// on white, so the selection stays visible while the list is unfocused.
    /// </summary>
    private void lv_logClassFields_LostFocus(object sender, EventArgs e)
    {
      BackgroundWorker lo_bg = new BackgroundWorker();

      lo_bg.DoWork += new DoWorkEventHandler(
        delegate(object aSender, DoWorkEventArgs aE)
        {
          Thread.Sleep(50);
        }
      );

      lo_bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
        delegate(object aSender, RunWorkerCompletedEventArgs aE)
        {
          foreach(ListViewItem lo_item in lv_logClassFields.SelectedItems)
          {
            lo_item.BackColor = Color.Blue;
            lo_item.ForeColor = Color.White;
          }
        }
      );

      lo_bg.RunWorkerAsync();
    }

    /// <summary>
    /// MAP is enabled only when a class, a class field and a CSV row are all selected. The
    /// $logTime$ pseudo-field may only go to CSV rows whose index is at most C_CSV_TIME.
    /// </summary>
    private void lv_logClassFields_SelectedIndexChanged(object sender, EventArgs e)
    {
      if(lv_logClassFields.SelectedItems.Count > 0)
      {
        if(lv_logClasses.SelectedIndices.Count > 0)
        {
          if(lv_csvFields.SelectedIndices.Count > 0)
          {
              // SubItems[1] is the field-name column filled by lv_logClasses_SelectedIndexChanged.
              if(lv_logClassFields.SelectedItems[0].SubItems[1].Text == "$logTime$")
              {
                  if(this.lv_csvFields.SelectedIndices[0] > tbl_logMapFile.C_CSV_TIME)
                  {
                      this.btn_useSelected.Enabled = false;
                  }
                  else
                  {
                      this.btn_useSelected.Enabled = true;
                  }
              }
              else
              {
                  this.btn_useSelected.Enabled = true;
              }
          }
          else
          {
            this.btn_useSelected.Enabled = false;
          }
        }
        else
        {
          this.btn_useSelected.Enabled = false;
        }
      }
      else
      {
          this.btn_useSelected.Enabled = false;
      }
    }

    private void lv_csvFields_GotFocus(object sender, EventArgs e)
    {
      foreach(ListViewItem lo_item in lv_csvFields.Items)
      {
        if(lo_item.BackColor != this.lv_csvFields.BackColor)
        {
          if(lo_item.Selected)
          {
            lo_item.BackColor = this.lv_csvFields.BackColor;
            lo_item.ForeColor = this.lv_csvFields.ForeColor;
          }
          else
          {
            lo_item.BackColor = this.lv_csvFields.BackColor;
            lo_item.ForeColor = this.lv_csvFields.ForeColor;
          }
        }
      }
    }

    private void lv_csvFields_LostFocus(object sender, EventArgs e)
    {
      BackgroundWorker lo_bg = new BackgroundWorker();

      lo_bg.DoWork += new DoWorkEventHandler(
        delegate(object aSender, DoWorkEventArgs aE)
        {
          Thread.Sleep(50);
        }
      );

      lo_bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
        delegate(object aSender, RunWorkerCompletedEventArgs aE)
        {
          foreach(ListViewItem lo_item in lv_csvFields.SelectedItems)
          {
            lo_item.BackColor = Color.Blue;
            lo_item.ForeColor = Color.White;
          }
        }
      );

      lo_bg.RunWorkerAsync();
    }

    /// <summary>
    /// Shows the selected CSV field and any existing mapping found by its row index. For logClass X
    /// and field 3 the box reads "X F3", and with no mapping it reads "not set".
    /// </summary>
    private void lv_csvFields_SelectedIndexChanged(object sender, EventArgs e)
    {
      if(this.lv_csvFields.SelectedIndices.Count > 0)
      {
        string lstr_field = this.lv_csvFields.SelectedItems[0].Text;
        int li_csvField = this.lv_csvFields.SelectedItems[0].Index;

        this.sle_selectedCsvField.Text = lstr_field;

        tbl_logMapFile.tbl_csvMapping lo_map
          = this.m_mapFile.csvLogMap.FirstOrDefault(x => x.csvFieldIndex == li_csvField);

        if(lo_map != null)
        {
          this.sle_logSourceFieldMap.Text = lo_map.logClass + " F" + lo_map.logClassFieldIndex;
        }
        else
        {
          this.sle_logSourceFieldMap.Text = "not set";
        }

        // Repeats the MAP enabling rule from lv_logClassFields_SelectedIndexChanged, since a
        // change in either list can alter the outcome.
        if(lv_logClassFields.SelectedItems.Count > 0 && lv_logClasses.SelectedIndices.Count > 0)
        {
            if(lv_logClassFields.SelectedItems[0].SubItems[1].Text == "$logTime$")
            {
                if(this.lv_csvFields.SelectedIndices[0] > tbl_logMapFile.C_CSV_TIME)
                {
                    this.btn_useSelected.Enabled = false;
                }
                else
                {
                    this.btn_useSelected.Enabled = true;
                }
            }
            else
            {
                this.btn_useSelected.Enabled = true;
            }
        }
        else
        {
          this.btn_useSelected.Enabled = false;
        }
      }
      else
      {
        this.btn_useSelected.Enabled = false;
      }
    }

    private void lv_logClasses_GotFocus(object sender, EventArgs e)
    {
      foreach(ListViewItem lo_item in lv_logClasses.Items)
      {
        if(lo_item.BackColor != this.lv_logClasses.BackColor)
        {
          if(lo_item.Selected)
          {
            lo_item.BackColor = this.lv_logClasses.BackColor;
            lo_item.ForeColor = this.lv_logClasses.ForeColor;
          }
          else
          {
            lo_item.BackColor = this.lv_logClasses.BackColor;
            lo_item.ForeColor = this.lv_logClasses.ForeColor;
          }
        }
      }
    }

    private void lv_logClasses_LostFocus(object sender, EventArgs e)
    {
      BackgroundWorker lo_bg = new BackgroundWorker();

      lo_bg.DoWork += new DoWorkEventHandler(
        delegate(object aSender, DoWorkEventArgs aE)
        {
          Thread.Sleep(50);
        }
      );

      lo_bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
        delegate(object aSender, RunWorkerCompletedEventArgs aE)
        {
          foreach(ListViewItem lo_item in lv_logClasses.SelectedItems)
          {
            lo_item.BackColor = Color.Blue;
            lo_item.ForeColor = Color.White;
          }
        }
      );

      lo_bg.RunWorkerAsync();
    }

    /// <summary>
    /// Rebuilds the field list of the chosen class; li_class is used directly as an index into
    /// logClasses.
    /// </summary>
    private void lv_logClasses_SelectedIndexChanged(object sender, EventArgs e)
    {
      if(lv_logClasses.SelectedIndices.Count > 0)
      {
        string lstr_class =	lv_logClasses.SelectedItems[0].Text;
        int li_class = lv_logClasses.SelectedItems[0].Index;

        this.lv_logClassFields.Items.Clear();

        tbl_logMapFile.tbl_logClass lo_logClass = this.m_mapFile.logClasses[li_class];
        // Real fields are numbered from 1. Row 0 is used only by the $logTime$ entry, added when
        // the class has a non-zero dateStamp, so a field's number does not change whether or not
        // that row is present.
        int li_fieldIndex = 1;
        if(lo_logClass.dateStamp != 0)
        {
          ListViewItem lo_li = new ListViewItem();
          lo_li.Text = "0";
          lo_li.SubItems.Add("$logTime$");
          this.lv_logClassFields.Items.Add(lo_li);
        }

        foreach(tbl_logMapFile.tbl_logClass.tbl_logClassField l_field in lo_logClass.classFields)
        {
          ListViewItem lo_li = new ListViewItem();
          lo_li.Text = li_fieldIndex.ToString();
          lo_li.SubItems.Add(l_field.fieldValue);
          this.lv_logClassFields.Items.Add(lo_li);

          li_fieldIndex++;
        }
        this.lv_logClassFields.Enabled = true;
      }
      else
      {
        // With no class selected there is nothing to map, so the field list is emptied and
        // disabled and MAP is turned off.
        this.lv_logClassFields.Items.Clear();
        this.lv_logClassFields.Enabled = false;

        this.btn_useSelected.Enabled = false;
      }
    }

    /// <summary>
    /// Each guard returns quietly if any of the three lists has no selection.
    /// </summary>
    private void btn_useSelected_Click(object sender, EventArgs e)
    {
      if(this.lv_logClasses.SelectedIndices.Count == 0) {return;}
      if(this.lv_logClassFields.SelectedItems.Count == 0) {return;}
      if(this.lv_csvFields.SelectedIndices.Count == 0) {return;}

      string lstr_logClass = this.lv_logClasses.SelectedItems[0].Text;
      int li_logClass = this.lv_logClasses.SelectedItems[0].Index;
      int li_logClassField;
      // The field index is read from the "#" column text; if that text does not parse, the row
      // position is used instead.
      try
      {
        li_logClassField
          = Convert.ToInt32(this.lv_logClassFields.SelectedItems[0].SubItems[0].Text);
      }
      catch
      {
        li_logClassField = this.lv_logClassFields.SelectedItems[0].Index;
      }
      int li_csvField = this.lv_csvFields.SelectedItems[0].Index;

      // Hides the date or time warning under the constructor's rule. Here the visibility of the
      // no-timestamp label stands in for the timestamp-source flag.
      if (li_csvField == tbl_logMapFile.C_CSV_DATE)
      {
          if((li_logClassField == 0 && st_warn_noTimestamp.Visible == false)
          || li_logClassField != 0)
          {
              st_warn_date.Visible = false;
          }
      }
      if (li_csvField == tbl_logMapFile.C_CSV_TIME)
      {
          if ((li_logClassField == 0 && st_warn_noTimestamp.Visible == false)
          || li_logClassField != 0)
          {
              st_warn_time.Visible = false;
          }
      }

      // Each CSV field keeps at most one mapping: an existing entry is retargeted, otherwise a new
      // one is appended.
      tbl_logMapFile.tbl_csvMapping lo_csvMap =
        this.m_mapFile.csvLogMap.FirstOrDefault(x => x.csvFieldIndex == li_csvField);

      if(lo_csvMap != null)
      {
        lo_csvMap.logClass = lstr_logClass;
        lo_csvMap.logClassFieldIndex = li_logClassField;
      }
      else
      {
        lo_csvMap = new tbl_logMapFile.tbl_csvMapping(li_csvField, lstr_logClass, li_logClassField);
        this.m_mapFile.csvLogMap.Add(lo_csvMap);
      }
      // Shows the stored mapping in the same "class F<n>" form as when the CSV field is selected.
      this.sle_logSourceFieldMap.Text = lo_csvMap.logClass + " F" + lo_csvMap.logClassFieldIndex;
    }
        

    /// <summary>
    /// Clearing the date or time row re-shows its warning whether or not a mapping existed, then
    /// removes the mapping if there is one.
    /// </summary>
    private void btn_clearMap_Click(object sender, EventArgs e)
    {
      if(this.lv_csvFields.SelectedIndices.Count == 0) {return;}

      int li_csvField = this.lv_csvFields.SelectedItems[0].Index;

      if(li_csvField == tbl_logMapFile.C_CSV_DATE)
      {
          st_warn_date.Visible = true;
      }
      if(li_csvField == tbl_logMapFile.C_CSV_TIME)
      {
          st_warn_time.Visible = true;
      }

      tbl_logMapFile.tbl_csvMapping lo_csvMap
        = this.m_mapFile.csvLogMap.FirstOrDefault(x => x.csvFieldIndex == li_csvField);

      if(lo_csvMap != null)
      {
        this.m_mapFile.csvLogMap.Remove(lo_csvMap);
      }

      this.sle_logSourceFieldMap.Text = "";
    }

    /// <summary>
    /// The map is saved to its own metaFilename before the dialog closes with Yes.
    /// </summary>
    private void btn_apply_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Yes;
        
      m_mapFile.saveMapToFile(m_mapFile.metaFilename);
        
      this.Close();
    }

    private void btn_cancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Setting these controls raises their change handlers. Setting the checkbox writes the same
    /// value back to m_bSkewTime, and setting the text re-parses it and sets AUTO to match.
    /// </summary>
    private void w_logmapper_Load(object sender, EventArgs e)
    {
        cbx_skewTime.Checked = m_bSkewTime;
        sle_skewTimeValue.Text = m_lSkewTimeValue.ToString();
        if(m_lSkewTimeValue == 0)
        {
            cbx_auto.Checked = true;
        }
    }

    private void cbx_skewTime_CheckedChanged(object sender, EventArgs e)
    {
        m_bSkewTime = cbx_skewTime.Checked;
    }

    /// <summary>
    /// Text that does not parse as an int is ignored and keeps the previous skew. For example,
    /// "120" stores 120 and unticks AUTO, while "abc" or a number beyond the int range changes
    /// nothing.
    /// </summary>
    private void sle_skewTimeValue_TextChanged(object sender, EventArgs e)
    {
        try
        {
            long lui_val = Convert.ToInt32(sle_skewTimeValue.Text);
            m_lSkewTimeValue = lui_val;
            if(lui_val == 0)
            {
                cbx_auto.Checked = true;
            }
            else
            {
                cbx_auto.Checked = false;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Ticking AUTO forces the text to "0", whose TextChanged handler then sets the skew to 0.
    /// Unticking AUTO leaves the value alone.
    /// </summary>
    private void cbx_auto_CheckedChanged(object sender, EventArgs e)
    {
        if(cbx_auto.Checked == true)
        {
            try
            {
                long lui_val = Convert.ToInt32(sle_skewTimeValue.Text);
                if(lui_val != 0)
                {
                    sle_skewTimeValue.Text = "0";
                }
            }
            catch
            {
                sle_skewTimeValue.Text = "0";
            }
        }
    }
        
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("DATE [dd/mm/yyyy]");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("TIME [hh:mm:ss]");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("KP [km]");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("DCC [m]");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("EASTINGS [nnnnnn.nnn]");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("NORTHINGS [nnnnnnn.nnn]");
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("USR1");
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("USR2");
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("USR3");
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "$GPGGA"}, -1);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] {
            "$OUT1",
            "4"}, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] {
            "$IN1",
            "50"}, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] {
            "$IN3",
            "20"}, -1);
            System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem(new string[] {
            "$IN4",
            "4"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_logmapper));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sle_selectedCsvField = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_clearMap = new System.Windows.Forms.Button();
            this.sle_logSourceFieldMap = new System.Windows.Forms.TextBox();
            this.btn_useSelected = new System.Windows.Forms.Button();
            this.lv_csvFields = new System.Windows.Forms.ListView();
            this.ch_field = new System.Windows.Forms.ColumnHeader();
            this.ch_fieldMapping = new System.Windows.Forms.ColumnHeader();
            this.lv_logClassFields = new System.Windows.Forms.ListView();
            this.ch_log_id = new System.Windows.Forms.ColumnHeader();
            this.ch_log_fields = new System.Windows.Forms.ColumnHeader();
            this.lv_logClasses = new System.Windows.Forms.ListView();
            this.ch_logGroup = new System.Windows.Forms.ColumnHeader();
            this.ch_noRecords = new System.Windows.Forms.ColumnHeader();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.st_warn_noTimestamp = new System.Windows.Forms.Label();
            this.st_warn_time = new System.Windows.Forms.Label();
            this.st_warn_date = new System.Windows.Forms.Label();
            this.sle_skewTimeValue = new System.Windows.Forms.TextBox();
            this.cbx_skewTime = new System.Windows.Forms.CheckBox();
            this.cbx_auto = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbx_auto);
            this.groupBox1.Controls.Add(this.sle_skewTimeValue);
            this.groupBox1.Controls.Add(this.cbx_skewTime);
            this.groupBox1.Controls.Add(this.st_warn_noTimestamp);
            this.groupBox1.Controls.Add(this.st_warn_time);
            this.groupBox1.Controls.Add(this.st_warn_date);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btn_useSelected);
            this.groupBox1.Controls.Add(this.lv_csvFields);
            this.groupBox1.Controls.Add(this.lv_logClassFields);
            this.groupBox1.Controls.Add(this.lv_logClasses);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(620, 391);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LOG FILE SOURCE: ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.sle_selectedCsvField);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btn_clearMap);
            this.groupBox2.Controls.Add(this.sle_logSourceFieldMap);
            this.groupBox2.Location = new System.Drawing.Point(365, 230);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 151);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "FIELD MAPPING";
            // 
            // sle_selectedCsvField
            // 
            this.sle_selectedCsvField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sle_selectedCsvField.Location = new System.Drawing.Point(115, 50);
            this.sle_selectedCsvField.Name = "sle_selectedCsvField";
            this.sle_selectedCsvField.Size = new System.Drawing.Size(118, 20);
            this.sle_selectedCsvField.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "SELECTED FIELD:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "LOG SOURCE:";
            // 
            // btn_clearMap
            // 
            this.btn_clearMap.Location = new System.Drawing.Point(122, 118);
            this.btn_clearMap.Name = "btn_clearMap";
            this.btn_clearMap.Size = new System.Drawing.Size(111, 23);
            this.btn_clearMap.TabIndex = 7;
            this.btn_clearMap.Text = "CLEAR MAPPING";
            this.btn_clearMap.UseVisualStyleBackColor = true;
            this.btn_clearMap.Click += new System.EventHandler(this.btn_clearMap_Click);
            // 
            // sle_logSourceFieldMap
            // 
            this.sle_logSourceFieldMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sle_logSourceFieldMap.Location = new System.Drawing.Point(115, 92);
            this.sle_logSourceFieldMap.Name = "sle_logSourceFieldMap";
            this.sle_logSourceFieldMap.Size = new System.Drawing.Size(118, 20);
            this.sle_logSourceFieldMap.TabIndex = 5;
            // 
            // btn_useSelected
            // 
            this.btn_useSelected.Location = new System.Drawing.Point(429, 74);
            this.btn_useSelected.Name = "btn_useSelected";
            this.btn_useSelected.Size = new System.Drawing.Size(175, 23);
            this.btn_useSelected.TabIndex = 7;
            this.btn_useSelected.Text = "MAP";
            this.btn_useSelected.UseVisualStyleBackColor = true;
            this.btn_useSelected.Click += new System.EventHandler(this.btn_useSelected_Click);
            // 
            // lv_csvFields
            // 
            this.lv_csvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_field,
            this.ch_fieldMapping});
            this.lv_csvFields.FullRowSelect = true;
            this.lv_csvFields.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18});
            this.lv_csvFields.Location = new System.Drawing.Point(6, 158);
            this.lv_csvFields.MultiSelect = false;
            this.lv_csvFields.Name = "lv_csvFields";
            this.lv_csvFields.Size = new System.Drawing.Size(353, 227);
            this.lv_csvFields.TabIndex = 3;
            this.lv_csvFields.UseCompatibleStateImageBehavior = false;
            this.lv_csvFields.View = System.Windows.Forms.View.Details;
            this.lv_csvFields.SelectedIndexChanged += new System.EventHandler(this.lv_csvFields_SelectedIndexChanged);
            this.lv_csvFields.GotFocus += new System.EventHandler(this.lv_csvFields_GotFocus);
            this.lv_csvFields.LostFocus += new System.EventHandler(this.lv_csvFields_LostFocus);

            this.ch_field.Text = "FIELD";
            this.ch_field.Width = 167;
            // 
            // ch_fieldMapping
            // 
            this.ch_fieldMapping.Text = "MAPPING";
            this.ch_fieldMapping.Width = 158;
            // 
            // lv_logClassFields
            // 
            this.lv_logClassFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_log_id,
            this.ch_log_fields});
            this.lv_logClassFields.Enabled = false;
            this.lv_logClassFields.FullRowSelect = true;
            this.lv_logClassFields.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem19});
            this.lv_logClassFields.Location = new System.Drawing.Point(169, 19);
            this.lv_logClassFields.MultiSelect = false;
            this.lv_logClassFields.Name = "lv_logClassFields";
            this.lv_logClassFields.Size = new System.Drawing.Size(248, 133);
            this.lv_logClassFields.TabIndex = 1;
            this.lv_logClassFields.UseCompatibleStateImageBehavior = false;
            this.lv_logClassFields.View = System.Windows.Forms.View.Details;
            this.lv_logClassFields.SelectedIndexChanged += new System.EventHandler(this.lv_logClassFields_SelectedIndexChanged);
            this.lv_logClassFields.GotFocus += new System.EventHandler(this.lv_logClassFields_GotFocus);
            this.lv_logClassFields.LostFocus += new System.EventHandler(this.lv_logClassFields_LostFocus);

            this.ch_log_id.Text = "#";
            this.ch_log_id.Width = 33;
            // 
            // ch_log_fields
            // 
            this.ch_log_fields.Text = "LOG GROUP FIELDS";
            this.ch_log_fields.Width = 190;
            // 
            // lv_logClasses
            // 
            this.lv_logClasses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_logGroup,
            this.ch_noRecords});
            this.lv_logClasses.FullRowSelect = true;
            this.lv_logClasses.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_logClasses.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem20,
            listViewItem21,
            listViewItem22,
            listViewItem23});
            this.lv_logClasses.Location = new System.Drawing.Point(6, 19);
            this.lv_logClasses.MultiSelect = false;
            this.lv_logClasses.Name = "lv_logClasses";
            this.lv_logClasses.Size = new System.Drawing.Size(157, 133);
            this.lv_logClasses.TabIndex = 0;
            this.lv_logClasses.UseCompatibleStateImageBehavior = false;
            this.lv_logClasses.View = System.Windows.Forms.View.Details;
            this.lv_logClasses.SelectedIndexChanged += new System.EventHandler(this.lv_logClasses_SelectedIndexChanged);
            this.lv_logClasses.GotFocus += new System.EventHandler(this.lv_logClasses_GotFocus);
            this.lv_logClasses.LostFocus += new System.EventHandler(this.lv_logClasses_LostFocus);

            this.ch_logGroup.Text = "LOG GROUP";
            this.ch_logGroup.Width = 77;
            // 
            // ch_noRecords
            // 
            this.ch_noRecords.Text = "#";
            this.ch_noRecords.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ch_noRecords.Width = 49;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(318, 422);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(111, 23);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "CANCEL";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            this.btn_apply.Location = new System.Drawing.Point(201, 422);
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.Size = new System.Drawing.Size(111, 23);
            this.btn_apply.TabIndex = 7;
            this.btn_apply.Text = "APPLY";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // st_warn_noTimestamp
            // 
            this.st_warn_noTimestamp.AutoSize = true;
            this.st_warn_noTimestamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_warn_noTimestamp.ForeColor = System.Drawing.Color.Goldenrod;
            this.st_warn_noTimestamp.Location = new System.Drawing.Point(436, 25);
            this.st_warn_noTimestamp.Name = "st_warn_noTimestamp";
            this.st_warn_noTimestamp.Size = new System.Drawing.Size(162, 13);
            this.st_warn_noTimestamp.TabIndex = 11;
            this.st_warn_noTimestamp.Text = "NO SOURCE HAS TIMESTAMP";
            this.st_warn_noTimestamp.Visible = false;
            // 
            // st_warn_time
            // 
            this.st_warn_time.AutoSize = true;
            this.st_warn_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_warn_time.ForeColor = System.Drawing.Color.OrangeRed;
            this.st_warn_time.Location = new System.Drawing.Point(375, 200);
            this.st_warn_time.Name = "st_warn_time";
            this.st_warn_time.Size = new System.Drawing.Size(211, 15);
            this.st_warn_time.TabIndex = 10;
            this.st_warn_time.Text = "WARNING: MISSING TIME MAPPING";
            this.st_warn_time.Visible = false;
            // 
            // st_warn_date
            // 
            this.st_warn_date.AutoSize = true;
            this.st_warn_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.st_warn_date.ForeColor = System.Drawing.Color.OrangeRed;
            this.st_warn_date.Location = new System.Drawing.Point(375, 182);
            this.st_warn_date.Name = "st_warn_date";
            this.st_warn_date.Size = new System.Drawing.Size(213, 15);
            this.st_warn_date.TabIndex = 10;
            this.st_warn_date.Text = "WARNING: MISSING DATE MAPPING";
            this.st_warn_date.Visible = false;
            // 
            // sle_skewTimeValue
            // 
            this.sle_skewTimeValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sle_skewTimeValue.Location = new System.Drawing.Point(500, 132);
            this.sle_skewTimeValue.Name = "sle_skewTimeValue";
            this.sle_skewTimeValue.Size = new System.Drawing.Size(104, 20);
            this.sle_skewTimeValue.TabIndex = 13;
            this.sle_skewTimeValue.Text = "0";
            this.sle_skewTimeValue.TextChanged += new System.EventHandler(this.sle_skewTimeValue_TextChanged);
            // 
            // cbx_skewTime
            // 
            this.cbx_skewTime.AutoSize = true;
            this.cbx_skewTime.Location = new System.Drawing.Point(429, 109);
            this.cbx_skewTime.Name = "cbx_skewTime";
            this.cbx_skewTime.Size = new System.Drawing.Size(149, 17);
            this.cbx_skewTime.TabIndex = 12;
            this.cbx_skewTime.Text = "LOG-MEDIA TIME SKEW";
            this.cbx_skewTime.UseVisualStyleBackColor = true;
            this.cbx_skewTime.CheckedChanged += new System.EventHandler(this.cbx_skewTime_CheckedChanged);
            // 
            // cbx_auto
            // 
            this.cbx_auto.AutoSize = true;
            this.cbx_auto.Location = new System.Drawing.Point(429, 134);
            this.cbx_auto.Name = "cbx_auto";
            this.cbx_auto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbx_auto.Size = new System.Drawing.Size(56, 17);
            this.cbx_auto.TabIndex = 14;
            this.cbx_auto.Text = "AUTO";
            this.cbx_auto.UseVisualStyleBackColor = true;
            this.cbx_auto.CheckedChanged += new System.EventHandler(this.cbx_auto_CheckedChanged);
            // 
            // w_logmapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 457);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(661, 495);
            this.MinimumSize = new System.Drawing.Size(661, 495);
            this.Name = "w_logmapper";
            this.Text = "PelnoVo Player - LOG FILE FIELD MAPPER";
            this.Load += new System.EventHandler(this.w_logmapper_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

    }
		#endregion
	}
}
