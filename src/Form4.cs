/*
 * Sets up one measuring-interface window over an already opened data file and an open device port,
 * and the constructor is the only method here. It keeps the data file object, file name, port and
 * culture in fields that the rest of the partial class shares. It collects the designer-created
 * labels and text boxes into arrays so that rows and columns can be filled by index rather than by
 * name. It then sets the window title from the file's type code and gives fixed axis settings to
 * the four ZedGraph panes. InitializeComponent has to run before any of this, because every
 * control field is null until it has run.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace ARESII_Data_Transfer
{
    public partial class Form4 : Form
    {
        // Colors for marks and corresponding lines
        private Color[] Mark_colors = new Color[] {Color.Blue, Color.Red, Color.Green, Color.Magenta, Color.Black, Color.Orange,
                                Color.Brown, Color.Lime, Color.Cyan, Color.Olive };
        /// <summary>
        /// Paired with Mark_colors by index, and both hold ten entries, so index i gives a mark
        /// colour and the lighter line colour drawn with it. For example, index 1 pairs Red marks
        /// with Tomato lines. An index of 10 or more is outside both arrays.
        /// </summary>
        private Color[] Line_colors = new Color[] {Color.DeepSkyBlue, Color.Tomato, Color.GreenYellow, Color.Pink, Color.Gray, Color.Moccasin,
                                Color.Peru, Color.PaleGreen, Color.LightCyan, Color.DarkKhaki };
        /// <summary>
        /// A 21-entry colour ramp that runs from dark blue through cyan, green, yellow, orange and
        /// red to dark purple. It then ends with black and a light gray, which are separate from
        /// the ramp.
        /// </summary>
        private Color[] Res_colors = new Color[] {
                Color.FromArgb(0,0,131),
                Color.FromArgb(0,0,171),
                Color.FromArgb(0,0,211),
                Color.FromArgb(0,0,255),
                Color.FromArgb(0,131,255),
                Color.FromArgb(0,255,255),
                Color.FromArgb(0,195,131),
                Color.FromArgb(0,255,0),
                Color.FromArgb(0,131,0),
                Color.FromArgb(131,195,0),
                Color.FromArgb(204,204,51),
                Color.FromArgb(255,255,0),
                Color.FromArgb(191,131,0),
                Color.FromArgb(255,131,0),
                Color.FromArgb(255,0,0),
                Color.FromArgb(211,0,0),
                Color.FromArgb(135,0,67),
                Color.FromArgb(102,0,102),
                Color.FromArgb(80,0,80),
                Color.FromArgb(0,0,0),
                Color.FromArgb(200,200,200)
                };

        // general used:
        private const int DEMO_MULTICABLE_COUNT = 144;   // count of the electrodes for the demo version            
        /// <summary>
        /// Used together with DEMO_MULTICABLE_COUNT to describe the cable setup that the demo mode
        /// reports.
        /// </summary>
        private const int DEMO_MULTICABLE_TYPE = 3;       // type of the multicables = distances number
        private int el_test_beginning_old = 0xFFFF;
        private int el_test_el_no_to_be_remeasured = -1;
        private int el_list_beginning;
        private int el_test_beginning;
        /// <summary>
        /// The unit is tenths of a second, so 50 means the demo measurement lasts 5 seconds.
        /// </summary>
        private const int DEMO_MEASUREMENT_TIME = 50; // duration of the demo measurement in tenths of second
        /// <summary>
        /// Filled in the constructor from datafile.Dummy_El_Count, so it keeps the count the data
        /// file had when the form opened, even if the data file changes later.
        /// </summary>
        private int dummy_count_stored;
        private int temp = 20;   // temporary switch
        private TmulticablePos connectedMC;
        private int batt_status_offpulse = 0;
        private int batt_status_pulse = 0;
        private bool stop_pushed = false;
        private bool ARES_is_On;
        private bool Multicable_is_On;
        private byte measurements_after_saving_to_hdd;

        // Form 4 - 4th tab - measuring interfaces.
        private byte measurements_after_calibration = 128;
        /// <summary>
        /// Allocated in the constructor with room for 1000 unsigned offsets, and it starts filled
        /// with zeros.
        /// </summary>
        UInt32[] hist_data_offsets;
        private bool first_cable_identification = true;
        private bool rollalong_done = false;
        private int displayed_ip_window = 0;
        private UInt16 array_backup_for_drawing; // allows to know the type of array because necessary for flipping for RIGHT side measurement!!!
        private int hist_displayed_graph = 0; // 0 for no graph displayed, 1 for 1st, 2 for 2nd ...   
        private bool editing_mode = false;
        private bool deleted_data = false;
        private bool measurement_to_be_stopped = false;
        private bool measurement_finished = false;
        private int stacking_offset = 0;
        private int ves_position_offset = 0;
        private int layer_spacing_offset = 0;
        private int hist_graph_offset = 0; // offset for dragging the measured histories in graph histories
        private bool form4_closing = false;
        private Point_To_Be_Deleted_T point_to_be_deleted;
        private int nearest_ves_left_dist = 0xFFFFFF;
        private int nearest_ves_right_dist = 0xFFFFFF;
        private int nearest_layer_up_dist = 0xFFFFFF;
        private int nearest_layer_down_dist = 0xFFFFFF;
        private bool ves_station_increasing = true;

        // VES:
        private double[] ves_el_positions; // definition of current electrodes by rows
        /// <summary>
        /// ves_el_used and ves_el_colours run parallel to ves_el_positions. All three get 13
        /// entries in the constructor, the same count as textboxes_ves_el_pos, so index i refers to
        /// the same electrode row in every one of them.
        /// </summary>
        private bool[] ves_el_used;
        private string[] ves_el_colours;
        private int ves_method_line_number = 0;
        private UInt16 ves_array;
        private UInt32 ves_old_datafile_length = 0;

        /// <summary>
        /// The constructor does not assign this field, so it is null right after construction.
        /// </summary>
        public Methodfile methodfile;
        public string dataFileName;
        /// <summary>
        /// cultureInfo and io_port are taken straight from the constructor arguments and are not
        /// copied or checked here.
        /// </summary>
        private CultureInfo cultureInfo;
        private DataEncoding datafile;
        private DevicePort io_port;

        /// <summary>
        /// Set to 1 in the constructor, so the first page is the one current when the form opens.
        /// </summary>
        private int page_displayed;
        /// <summary>
        /// The label_R0 to label_R9 controls appear in this array, in labels_val_rec_labels and in
        /// labeles_name_ves_el_pos. Because all three hold the same label objects, text written
        /// through one array shows up through the others.
        /// </summary>
        private Label[] labels_val_rec_label;
        private Label[] labels_val_column_1;
        private Label[] labels_val_column_2;
        private Label[] labels_val_column_3;
        private Label[] labels_val_rec_labels;

        /// <summary>
        /// labels_pos holds 13 labels and labels_stat holds 8, in the order of their numeric
        /// suffixes starting at 1.
        /// </summary>
        private Label[] labels_pos, labels_stat;
        private Label[] labels_ip_column_1, labels_ip_column_2, labels_ip_column_all;
        private Label[] labels_ipd_column_1, labels_ipd_column_2, labels_ipd_column_all;
        private Label[] labels_hist_column_1, labels_hist_column_2, labels_hist_column_3, labels_hist_column_4, labels_hist_rec_labels;
        private Label[] labels_ip_rec_labels;
        /// <summary>
        /// These three arrays stay null until the constructor builds them. Each then holds 13
        /// controls in the same row order.
        /// </summary>
        private TextBox[] textboxes_ves_el_pos;
        private Label[] labeles_name_ves_el_pos;
        private Label[] labeles_colour_ves_el_pos;

        /// <summary>
        /// A shared ASCII encoder. Characters outside 7-bit ASCII cannot be encoded by it and come
        /// out as replacement bytes.
        /// </summary>
        System.Text.Encoding ascii = System.Text.Encoding.ASCII;

        /// <summary>
        /// The designer's component container, used by the generated setup code and by disposal.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label0;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private ComboBox comboBox8;
        private ComboBox comboBox6;
        private PictureBox pictureBox1;
        private TextBox textBox9;
        private ComboBox comboBox5;
        private ComboBox comboBox7;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private ComboBox comboBox9;
        private Button button_a;
        private Button button_prev;
        private Button button_next;
        private Panel panel_Val_and_Edit;
        private Panel panel_Info_and_Mpos;
        private Panel panel_IP;
        private Panel panel_Layer;
        private Panel panel_VES;
        private Panel panel_Hist;
        private Label label7;
        private Label label9a;
        private Label label8a;
        private Label label7a;
        private Label label6a;
        private Button button1;
        private Button button2;
        private Button button7;
        private Button button6;
        private Button button9;
        private Button button8;
        private Button button5;
        private Button button4;
        private Button button3;
        private Label label9;
        private Label label8;
        private Button button9a;
        private Button button1a;
        private Button button_skip;
        private Label label_SP_1ch;
        private Label label_Dev_1ch;
        private Label label_Current_1ch;
        private Label label_Uout_1ch;
        private Label label_AppRes_1ch;
        private Label label_Potent_1ch;
        private Label label10c;
        private Label label9c;
        private Label label10b;
        private Label label9b;
        private Label label8c;
        private Label label8b;
        private Label label7c;
        private Label label7b;
        private Label label6c;
        private Label label6b;
        private Label label5c;
        private Label label5b;
        private Label label4c;
        private Label label4b;
        private Label label3c;
        private Label label3b;
        private Label label2c;
        private Label label2b;
        private Label label1c;
        private Label label1b;
        private Label label_R9;
        private Label label_R8;
        private Label label_R7;
        private Label label_R6;
        private Label label_R5;
        private Label label_R4;
        private Label label_R3;
        private Label label_R2;
        private Label label_R1;
        private Label label_R0;
        private Label label10;
        private Label label10a0;
        private Label label9a0;
        private Label label8a0;
        private Label label7a0;
        private Label label6a0;
        private Label label5a0;
        private Label label4a0;
        private Label label3a0;
        private Label label2a0;
        private Label label1a0;
        private Label label_pos0;
        private Label label_stat0;
        private Label label_stat8;
        private Label label_pos4;
        private Label label_stat4;
        private Label label_pos3;
        private Label label_stat7;
        private Label label_stat3;
        private Label label_pos2;
        private Label label_stat6;
        private Label label_stat2;
        private Label label_pos1;
        private Label label_stat5;
        private Label label_stat1;
        private Label label_pos7;
        private Label label_pos6;
        private Label label_pos5;
        private Label label_pos11;
        private Label label_pos13;
        private Label label_pos10;
        private Label label_pos12;
        private Label label_pos9;
        private Label label_pos8;
        private Label label_ip0;
        private Label label_ip20;
        private Label label_ip10;
        private Label label_ip19;
        private Label label_ip9;
        private Label label_ip18;
        private Label label_ip8;
        private Label label_ip17;
        private Label label_ip7;
        private Label label_ip16;
        private Label label_ip6;
        private Label label_ip15;
        private Label label_ip5;
        private Label label_ip14;
        private Label label_ip4;
        private Label label_ip13;
        private Label label_ip3;
        private Label label_ip12;
        private Label label_ip2;
        private Label label_ip11;
        private Label label_ip1;
        private Button button_ip_left;
        private Button button_ip_right;
        private Label label_ip_r9;
        private Label label_ip_r8;
        private Label label_ip_r7;
        private Label label_ip_r6;
        private Label label_ip_r0;
        private Label label_ip_r5;
        private Label label_ip_r1;
        private Label label_ip_r2;
        private Label label_ip_r3;
        private Label label_ip_r4;
        private Label label_ipd20;
        private Label label_ipd10;
        private Label label_ipd19;
        private Label label_ipd9;
        private Label label_ipd18;
        private Label label_ipd8;
        private Label label_ipd17;
        private Label label_ipd7;
        private Label label_ipd16;
        private Label label_ipd6;
        private Label label_ipd15;
        private Label label_ipd5;
        private Label label_ipd14;
        private Label label_ipd4;
        private Label label_ipd13;
        private Label label_ipd3;
        private Label label_ipd12;
        private Label label_ipd2;
        private Label label_ipd11;
        private Label label_ipd1;
        /// <summary>
        /// The histories graph. The constructor fixes its hidden X axis to 0–100 and gives it a
        /// logarithmic Y axis.
        /// </summary>
        private ZedGraphControl graph_hist;
        private Label label_hist10;
        private Label label_hist9;
        private Label label_hist8;
        private Label label_hist7;
        private Label label_hist6;
        private Label label_hist5;
        private Label label_hist4;
        private Label label_hist3;
        private Label label_hist2;
        private Label label_hist1;
        private Label label_hist0;
        private Button button_hist;
        private Label label_hist10c;
        private Label label_hist10b;
        private Label label_hist10a;
        private Label label_hist9c;
        private Label label_hist9b;
        private Label label_hist9a;
        private Label label_hist8c;
        private Label label_hist8b;
        private Label label_hist8a;
        private Label label_hist_R9;
        private Label label_hist7c;
        private Label label_hist7b;
        private Label label_hist7a;
        private Label label_hist_R8;
        private Label label_hist6c;
        private Label label_hist6b;
        private Label label_hist6a;
        private Label label_hist5c;
        private Label label_hist5b;
        private Label label_hist5a;
        private Label label_hist_R7;
        private Label label_hist4c;
        private Label label_hist4b;
        private Label label_hist4a;
        private Label label_hist_R6;
        private Label label_hist3c;
        private Label label_hist3b;
        private Label label_hist3a;
        private Label label_hist2c;
        private Label label_hist2b;
        private Label label_hist2a;
        private Label label_hist1c;
        private Label label_hist1b;
        private Label label_hist1a;
        private Label label_hist_R0;
        private Label label_hist_R4;
        private Label label_hist_R3;
        private Label label_hist_R2;
        private Label label_hist_R1;
        private Label label_hist_R5;
        private Label label_ip_r19;
        private Label label_ip_r18;
        private Label label_ip_r17;
        private Label label_ip_r16;
        private Label label_ip_r10;
        private Label label_ip_r15;
        private Label label_ip_r11;
        private Label label_ip_r12;
        private Label label_ip_r13;
        private Label label_ip_r14;
        private Label label_layer0;
        private ZedGraphControl graph_layer;
        private Label label_ves0;
        private ZedGraphControl graph_ves;
        private Label label5a;
        private Button button_hist_select_last;
        private Button button_layer_up;
        private Button button_layer_down;
        private Button button_VES_left;
        private Button button_VES_right;
        private Button button_hist_left;
        private Button button_hist_right;
        private TextBox textBox4a;
        private TextBox textBox3a;
        private TextBox textBox5a;
        private Button button_left4;
        private Button button_right4;
        private Button button_right3;
        private Button button_left3;
        private TextBox textBox2b;
        private TextBox textBox3b;
        private TextBox textBox1b;
        private TextBox textBox10;
        private Label label_R2b;
        private Label label_R1b;
        private Label label_R0b;
        private Label label1a;
        private Label label10a;
        private Label label4a;
        private Label label3a;
        private Label label2a;
        private Button button_up;
        private Button button_down;
        private Button button_X;
        private Label label_R3b;
        private TextBox textBox4b;
        private Label label_R4b;
        private TextBox textBox5b;
        private ZedGraphControl graph_zone;
        private Panel panel_hist_top;
        private Panel panel_hist_bottom;
        private Panel panel_layer_top;
        private Panel panel_ves_top;
        private Button button_layer_size;
        private Button button_ves_size;
        private Button button_hist_size;
        private Label label0a;
        private Label label_gps_missing;
        private Button button_STOP;

        /// <summary>
        /// Stores the caller's objects without copying them, so this form and the caller work on
        /// the same data file and port instances.
        /// </summary>
        public Form4(DataEncoding _datafile, string _filenameData, DevicePort _io_port, CultureInfo _cultureInfo)
        {
            // This must stay first, because the arrays built below take the control fields, and
            // those are null until the designer code has created them.
            InitializeComponent();

            datafile = _datafile;
            dataFileName = _filenameData;
            cultureInfo = _cultureInfo;
            io_port = _io_port;

            page_displayed = 1;
            ARES_is_On = false;
            Multicable_is_On = false;
            // Other fields are reset to the same values their declarations already give them, so
            // the form starts in a known state even if those declarations change.
            dummy_count_stored = datafile.Dummy_El_Count;
            rollalong_done = false;
            // Resets the deletion record to its default and then clears its selection flag, so no
            // point counts as marked for deletion when the form opens.
            point_to_be_deleted = default(Point_To_Be_Deleted_T);
            point_to_be_deleted.any_is_selected = false;
            stacking_offset = 0;


            // VALUES - GENERIC:
            labels_val_rec_label = new Label[] { label_R0, label_R1, label_R2, label_R3, label_R4, label_R5, label_R6, label_R7, label_R8, label_R9 };
            labels_val_column_1 = new Label[] { label1a0, label2a0, label3a0, label4a0, label5a0, label6a0, label7a0, label8a0, label9a0, label10a0 };
            labels_val_column_2 = new Label[] { label1b, label2b, label3b, label4b, label5b, label6b, label7b, label8b, label9b, label10b };
            labels_val_column_3 = new Label[] { label1c, label2c, label3c, label4c, label5c, label6c, label7c, label8c, label9c, label10c };
            // Holds 15 entries: label_R0–R9 at indices 0–9, followed by label_R0b–R4b at indices
            // 10–14. A loop over this array therefore also reaches the second block of row labels.
            labels_val_rec_labels = new Label[] { label_R0, label_R1, label_R2, label_R3, label_R4, label_R5, label_R6, label_R7, label_R8, label_R9,
                    label_R0b, label_R1b, label_R2b, label_R3b, label_R4b };
            // Index 0 holds label_pos1, so position label n is found at index n-1.
            labels_pos = new Label[] { label_pos1, label_pos2, label_pos3, label_pos4, label_pos5, label_pos6, label_pos7, label_pos8,
                    label_pos9, label_pos10, label_pos11, label_pos12, label_pos13};
            labels_stat = new Label[] { label_stat1, label_stat2, label_stat3, label_stat4, label_stat5, label_stat6, label_stat7, label_stat8 };
            // IP AND IP CABLE-BY-CABLE
            labels_ip_column_1 = new Label[] { label_ip1, label_ip2, label_ip3, label_ip4, label_ip5, label_ip6, label_ip7, label_ip8, label_ip9, label_ip10 };
            // The two IP columns each hold ten labels, running from label_ip1 to ip10 and from
            // ip11 to ip20.
            labels_ip_column_2 = new Label[] { label_ip11, label_ip12, label_ip13, label_ip14, label_ip15, label_ip16, label_ip17, label_ip18, label_ip19, label_ip20 };
            // This array joins column 1 and column 2 in the same order. Index 12 is therefore
            // label_ip13, the same object as labels_ip_column_2[2], and code can fill both columns
            // with a single loop of 20.
            labels_ip_column_all = new Label[] { label_ip1, label_ip2, label_ip3, label_ip4, label_ip5, label_ip6, label_ip7, label_ip8, label_ip9,
                    label_ip10, label_ip11, label_ip12, label_ip13, label_ip14, label_ip15, label_ip16, label_ip17, label_ip18, label_ip19, label_ip20 };

            labels_ipd_column_1 = new Label[] { label_ipd1, label_ipd2, label_ipd3, label_ipd4, label_ipd5, label_ipd6, label_ipd7, label_ipd8, label_ipd9, label_ipd10 };
            labels_ipd_column_2 = new Label[] { label_ipd11, label_ipd12, label_ipd13, label_ipd14, label_ipd15, label_ipd16, label_ipd17, label_ipd18, label_ipd19, label_ipd20 };
            // The IPD labels follow the same pattern as the IP labels: indices 0–9 hold the first
            // column and 10–19 the second.
            labels_ipd_column_all = new Label[] { label_ipd1, label_ipd2, label_ipd3, label_ipd4, label_ipd5, label_ipd6, label_ipd7, label_ipd8, label_ipd9,
                  label_ipd10, label_ipd11, label_ipd12, label_ipd13, label_ipd14, label_ipd15, label_ipd16, label_ipd17, label_ipd18, label_ipd19, label_ipd20 };

            // HIST:
            labels_hist_column_1 = new Label[] { label_hist1, label_hist2, label_hist3, label_hist4, label_hist5, label_hist6, label_hist7, label_hist8, label_hist9, label_hist10 };
            labels_hist_column_2 = new Label[] { label_hist1a, label_hist2a, label_hist3a, label_hist4a, label_hist5a, label_hist6a, label_hist7a, label_hist8a, label_hist9a, label_hist10a };
            labels_hist_column_3 = new Label[] { label_hist1b, label_hist2b, label_hist3b, label_hist4b, label_hist5b, label_hist6b, label_hist7b, label_hist8b, label_hist9b, label_hist10b };
            labels_hist_column_4 = new Label[] { label_hist1c, label_hist2c, label_hist3c, label_hist4c, label_hist5c, label_hist6c, label_hist7c, label_hist8c, label_hist9c, label_hist10c };
            labels_hist_rec_labels = new Label[] { label_hist_R0, label_hist_R1, label_hist_R2, label_hist_R3, label_hist_R4, label_hist_R5, label_hist_R6,
                    label_hist_R7, label_hist_R8, label_hist_R9 };
            hist_data_offsets = new UInt32[1000];
            // Holds the 20 row labels of the IP tables, from label_ip_r0 to r19, so it matches the
            // 20 entries in labels_ip_column_all.
            labels_ip_rec_labels = new Label[] { label_ip_r0, label_ip_r1, label_ip_r2, label_ip_r3, label_ip_r4, label_ip_r5, label_ip_r6, label_ip_r7, label_ip_r8, 
                                                label_ip_r9, label_ip_r10, label_ip_r11, label_ip_r12, label_ip_r13, label_ip_r14, label_ip_r15, label_ip_r16, label_ip_r17, 
                                                label_ip_r18, label_ip_r19 };

            // VES:
            textboxes_ves_el_pos = new TextBox[] { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8,
                                                    textBox1b, textBox2b, textBox3b, textBox4b, textBox5b };
            labeles_name_ves_el_pos = new Label[] { label_R0, label_R1, label_R2, label_R3, label_R4, label_R5, label_R6, label_R7, 
                                      label_R0b, label_R1b, label_R2b, label_R3b, label_R4b };
            // label1c to label5c are also held in labels_val_column_3, so colours shown here share
            // controls with the value table.
            labeles_colour_ves_el_pos = new Label[] { label1a, label2a, label3a, label4a, label5a, label6a, label7a, label8a, 
                                                      label1c, label2c, label3c, label4c, label5c};
            // Sized to 13 so that it lines up with the 13 text boxes and labels above.
            ves_el_positions = new double[13]; // definition of current electrodes by rows
            ves_el_used = new bool[13];
            ves_el_colours = new string[13];

            // These checks are independent ifs, and only one of them can match. Type codes 3 and
            // 4, or any code not listed, leave the title as the designer set it. Every title
            // string ends in spaces.
            if (datafile.fileType_Code == 8)
                Text = "GPS continuous measuring interface          ";
            if (datafile.fileType_Code == 9)
                Text = "GPS continuous with switchbox measuring interface          ";
            if (datafile.fileType_Code == 7)
                Text = "User defined measuring interface          ";
            if (datafile.fileType_Code == 5)
                Text = "Borehole - borehole measuring interface          ";
            if (datafile.fileType_Code == 6)
                Text = "Borehole - surface measuring interface          ";
            if (datafile.fileType_Code == 0)
                Text = "2D multielectrode measuring interface          ";
            if (datafile.fileType_Code == 1)
                Text = "3D multielectrode measuring interface          ";
            if (datafile.fileType_Code == 2)
                Text = "VES measuring interface          ";

            // Handles the Windows messages already queued before the graph setup below runs.
            Application.DoEvents();

            // 5th tab - drawing:
            graph_layer.GraphPane.Title.IsVisible = false;
            graph_layer.GraphPane.Legend.IsVisible = false;
            graph_layer.GraphPane.XAxis.Scale.Max = datafile.length_x;
            graph_layer.GraphPane.XAxis.Scale.Min = 0;
            graph_layer.GraphPane.XAxis.Scale.MaxAuto = false;
            graph_layer.GraphPane.XAxis.Scale.MinAuto = false;
            graph_layer.GraphPane.XAxis.Title.Text = "Position [m]";
            graph_layer.GraphPane.YAxis.Title.Text = "Apparent resistivity";
            graph_layer.GraphPane.YAxis.Type = AxisType.Log;

            // The VES graph uses log scales on both axes. Its reversed Y axis puts larger
            // electrode spacings lower down, with resistivity along X.
            graph_ves.GraphPane.Title.IsVisible = false;
            graph_ves.GraphPane.Legend.IsVisible = false;
            graph_ves.GraphPane.XAxis.Title.Text = "Apparent resistivity";
            graph_ves.GraphPane.YAxis.Type = AxisType.Log;
            graph_ves.GraphPane.XAxis.Type = AxisType.Log;
            graph_ves.GraphPane.YAxis.Title.Text = "Electrode Spacing [m]";
            graph_ves.GraphPane.YAxis.Scale.IsReverse = true;

            // The histories graph uses a fixed, hidden and reversed 0–100 X range, so a point at 0
            // sits at the right edge and one at 100 at the left. It shares the logarithmic
            // resistivity Y axis with the layer graph.
            graph_hist.GraphPane.Title.IsVisible = false;
            graph_hist.GraphPane.Legend.IsVisible = false;
            graph_hist.GraphPane.XAxis.Scale.Max = 100; // percent always
            graph_hist.GraphPane.XAxis.Scale.Min = 0; // percent always
            graph_hist.GraphPane.XAxis.Scale.MaxAuto = false;
            graph_hist.GraphPane.XAxis.Scale.MinAuto = false;
            graph_hist.GraphPane.XAxis.Scale.IsVisible = false;
            graph_hist.GraphPane.XAxis.Title.IsVisible = false;
            graph_hist.GraphPane.XAxis.Scale.IsReverse = true;
            graph_hist.GraphPane.YAxis.Title.Text = "Apparent resistivity";
            graph_hist.GraphPane.YAxis.Type = AxisType.Log;

            // The zone graph uses the same fixed 0-to-length_x position axis as the layer graph,
            // so both line up horizontally. Its reversed Y axis makes depth grow downward.
            graph_zone.GraphPane.Title.IsVisible = false;
            graph_zone.GraphPane.Legend.IsVisible = false;
            graph_zone.GraphPane.XAxis.Scale.Max = datafile.length_x;
            graph_zone.GraphPane.XAxis.Scale.Min = 0;
            graph_zone.GraphPane.XAxis.Scale.MaxAuto = false;
            graph_zone.GraphPane.XAxis.Scale.MinAuto = false;
            graph_zone.GraphPane.XAxis.Scale.IsVisible = true;
            graph_zone.GraphPane.XAxis.Title.Text = "Position [m]";            
            graph_zone.GraphPane.YAxis.Scale.IsReverse = true;
            graph_zone.GraphPane.YAxis.Title.Text = "Approximate depth [m]";
            graph_zone.GraphPane.YAxis.Title.IsVisible = true;
            graph_zone.GraphPane.YAxis.Scale.IsVisible = true;
        }

    }
}
