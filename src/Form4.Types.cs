using System;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using ProtoBuf;
using System.Timers;
using FTD2XX_NET;


namespace ARESII_Data_Transfer
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Byte-backed, so each value must stay equal to the code byte the instrument reports. The
        /// numbering has gaps: 26 to 31 and 60 have no member. Casting a raw byte can therefore
        /// produce an unnamed value, so check Enum.IsDefined before looking up a name.
        /// </summary>
        public enum Error_Code : byte
        {
            ERR_NONE = 0,                           // NO ERROR
            ERR_BATTLOW = 01,                       // Changing the battery (current of batteries is too low). Acquistion is stopped
            ERR_BATTHIGH = 02,                      // The measured voltage is too high. Acquistion is stopped
            ERR_BATT_PULSE = 03,                    // at acquisition, if too small pulse. Acquistion continues. At measurement count further acquisitions are made
            ERR_OVERCURRENT = 04,                   // When starting, the TX current is more than 3.5A. Measurement is not started.
            ERR_ADC_DRDY_R1 = 05,                   // Receiver 1 dos no response (DRDY of the ADC is low all the time). Only this receiver is put OFF, other measures are done.
            ERR_ADC_DRDY_R2 = 06,                   // Receiver 2 - " -
            ERR_ADC_DRDY_R3 = 07,                   // Receiver 3 - " -
            ERR_ADC_DRDY_R4 = 08,                   // Receiver 4 - " -
            ERR_ADC_DRDY_R5 = 09,                   // Receiver 5 - " -
            ERR_ADC_DRDY_R6 = 10,                   // Receiver 6 - " -
            ERR_ADC_DRDY_R7 = 11,                   // Receiver 7 - " -
            ERR_ADC_DRDY_R8 = 12,                   // Receiver 8 - " -
            ERR_ADC_DRDY_R9 = 13,                   // Receiver 9 - " -
            ERR_ADC_DRDY_R10 = 14,                  // Receiver 10 - " -
            ERR_ADC_DRDY_TR = 15,                   // Transmitter does dos no response (DRDY of the ADC is low all the time)
            ERR_ADC_DRDY_ALL = 16,                  // Multiple errors of receiver response
            ERR_FILE_ERROR = 17,                    //	Error during the file operation (read/write/seek). Measurement is continued and after the mistake memory part with
                                                    //	error is operated once more. If after that error remains, measurement is stopped
            ERR_FULL_MEMORY = 18,                   //	Vinculum memory is full. Acquisition is finished before the end of scheduled measurement
            ERR_FILE_NOT_EXIST = 19,                //	The file, which must be opened, does not exist. Operation is canceled.
            ERR_FILTERING_DIFFERENCE = 20,          //	Average value of the frequency responses after primary and secondary filtering differs more than 15 %.
            ERR_FILE_EOF = 21,                      // The Eof of the file  is reached.
            ERR_BATT_TOTAL_LOW = 22,                // The total battery power (computed as measured voltage times the product of the current and the internal impedance since the beginning of the measurement)
                                                    // Is smaller then recommended to be able to finish the planned measurement. Acquistion is stopped
            ERR_TOO_LOW_CURRENT = 23,				// Too low current at the beginning of acquisition.
            ERR_TO_HIGH_TEMP = 24,                  // Too high temperature is met at polaritiy no 7
            ERR_SCHEDULED_MEAS = 25,				// Scheduled measurement was not caried out
            /// <summary>
            /// The Vinculum group starts at 32, not 26. Do not renumber to close the gap, because
            /// the values are fixed by the instrument.
            /// </summary>
            ERR_VINCULUM_READ_ONLY = 32,           //	Vinculum USB stick is read only.	Measurement is be continued but no data will be stored on vinculum.
            ERR_VINCULUM_DATA_OUT_OF_RANGE = 33,   //	Vinculum has not enough free space for planned measurement. Measurement does not start
            ERR_VINCULUM_DIR_NOT_EMPTY = 34,       //	Vinculum command error
            ERR_VINCULUM_BAD_COMMAND = 35,         //	Vinculum command error
            ERR_PC_CONTROL_ERROR   =36,            //	Vinculum command error
            ERR_VINCULUM_FILE_OPEN = 37,           //	Vinculum command error
            ERR_VINCULUM_INVALID = 38,             //	Vinculum command error
            ERR_VINCULUM_DISK_FULL =39,            //	Vinculum command error
            ERR_VINCULUM_COMMAND_FAILED =40,       //	Vinculum command error
            ERR_VINCULUM_WRITE_TIMEOUT =41,        //	Vinculum command error
            ERR_VINCULUM_READ_TIMEOUT = 42,        //	Vinculum command error
            ERR_MC_ERROR = 43,                     //	Transmission from the Multicable reciever to PC or from PC to Multicable Transmitter  contains error. The transmission is repeated. 
            ERR_NO_SET_FILE = 44,                  //	There is no  multicable receiver file on the computer saved in this particular site. User is asked to produce one
            ERR_NO_10CH_MC = 45,                   // No connection: reciter of the VESA  recovered but not MC
            ERR_NO_10CH_VESA = 46,                 // No connection: reciter of the MC recovered but not VESA
            ERR_NO_5CH_MC = 47,                    // No Connection:  10 channel reciever recovered but not 5 channel reciver  
            ERR_STOP_PUSHED = 48,                  // if lab PC control achtive this means that the Vinculum is removed manually; SERVO will switch to manual control
            ERR_KEY_NO = 49,                       // EDD_NEXT WITHOUT EDD_FOR or EDD_FOR WITHOUT EDD_NEXT or EDD_REPEATER_NEXT WITHOUT EDD_REPEATER_FOR		
            ERR_KEY_MEAS = 50,                     // Key in the command text file is not used for this type of measurement
            ERR_OUT_OF_MC_RANGE =51,               // X or Y is out of the range recorded in the Multicable reciever setting file.
            ERR_DATA_DELETED = 52,                 // Not used
            ERR_TO_ROLL =53,                       // The function imePositionY or ImePositionY can not complete before go for MC defined by EDD_TO_ROLL
            ERR_NOT_TO_ROLL =54,                   // It is impossible to make go for MC else than by use EDD_TO_ROLL
            ERR_XBEE_WRITE_TIMEOUT = 55,		   // Xbee can not send data; timeout.
            ERR_XBEE_READ_TIMEOUT =56,             //	Xbee is silent; timeout.
            ERR_XBEE_READ_ERROR = 57,              // Not used.
            ERR_XBEE_VERIFICATION = 58,            // No connection to the shuttle multibox.
            ERR_MASTER_SLAVE_COMMUNICATION = 59,   // Master can not comman slave via xbee
            /// <summary>
            /// 60 is skipped. Code 61 follows directly after 59.
            /// </summary>
            ERR_STOPPED_BY_PC = 61,                // Stopped by PC
            ERR_POWER_IS_OFF = 62,                 // Stopped because power is off
            ERR_PC_CONTROL = 63,                   // PC control control measurement cancelled 
        }

        /// <summary>
        /// Byte-backed file type codes. Only the numeric value matters, not the order members are
        /// listed in; for example type_UDS = 7 is declared after the GPS entries.
        /// </summary>
        public enum File_Type : byte
        {
            type_2D = 0,
            type_3D = 1,
            type_VES = 2,
            type_RP = 3,
            type_SP = 4,
            type_BB = 5,
            type_BS = 6,
            type_GPS = 8,
            type_GPS_MC = 9,
            type_UDS = 7,
            type_UDS_3D =10,
            /// <summary>
            /// The _set types count downward from 100 to 96. This keeps them in a range well apart
            /// from the data types 0 to 10. A new set type must not reuse a value already taken in
            /// either range.
            /// </summary>
            type_2D_set = 99,
            type_UDS_set = 100,
            type_VES_set =98,
            type_BS_set = 97,
            type_BB_set = 96
        }
        /// <summary>
        /// Values 6 to 9 are unused. The VES layouts start at 10, so a byte in that range casts to
        /// an unnamed value.
        /// </summary>
        public enum Multicable_Type : byte
        {
            MULTICABLE_NONE = 0,
            MULTICABLE_500 = 1,
            MULTICABLE_1000 = 2,
            MULTICABLE_10C = 3,
            MULTICABLE_5C = 4,
            MULTICABLE_1C = 5,
            /// <summary>
            /// VES_500, VES_1000 and VES_10C are numbered 10 to 12, in the same order as
            /// MULTICABLE_500, MULTICABLE_1000 and MULTICABLE_10C (1 to 3).
            /// </summary>
            VES_500 = 10,
            VES_1000 = 11,
            VES_10C = 12
        }




        /// <summary>
        /// As a struct, a default instance has any_is_selected false and every other field zero.
        /// Receiver 0, array 0 and offset 0 therefore look the same as "nothing selected" unless
        /// any_is_selected is checked first.
        /// </summary>
        private struct Point_To_Be_Deleted_T
        {
            public bool any_is_selected;
            public int receiver_No;
            /// <summary>
            /// Limited to 0 to 65535 by UInt16. A larger int assigned here needs an explicit cast
            /// and wraps without one being noticed in unchecked code.
            /// </summary>
            public UInt16 array;
            public int datafile_offset;
        }
        /// <summary>
        /// This is a value type, so copying it copies all counters. Updating a copy does not change
        /// the original.
        /// </summary>
        public struct TmulticablePos
        {
            /// <summary>
            /// Stored as a raw byte rather than Multicable_Type. Cast to Multicable_Type to compare
            /// against the named layouts.
            /// </summary>
            public byte type;                // One of these EU500, EU1000, EM10, VES10. 
            public int count;                // Recorded multicable measurement
            public int count_L;              // The position of the new recordings in the multicable receiver file. The received data are not yet written there. These recordings are included
                                             // in the left panel of the screen form3.
            public int count_B1;             // The position of the last recording in the file
            public long first_el_posX;       // Strating position of the master. Multicable receivers has only one element
            public long first_el_posY;
            public long first_el_posB;        // Used only for VES10
            public long first_el_posS;        // Used only for VES10
            /// <summary>
            /// The 0 to 135 range fits within a byte. Anything outside it is still accepted by the
            /// field type, so the range is not enforced here.
            /// </summary>
            public byte laying_direction;     // 0-135; Laying direction measured from the south to west
            /// <summary>
            /// Already includes the spread count. For example, 20 points on each of 3 spreads is
            /// stored as 60.
            /// </summary>
            public long points_to_be_measured;// Number of measuring points to be recorded in the multicable receiver file. Multiplied with the number of spreads
            /// <summary>
            /// For EM10 this is 4 + 2 = 6 measurements at each point.
            /// </summary>
            public long measurements_to_be_measured;// Number of measurments per  point 4 + 2 for EM10; 2*STORAGE_COUNT_MAX + 1 for  MAN_VES10
            public long points_measured;     // Number of points actualy recorded in a sequmulticable receiver file
            public long measurements_measured;// Number of measurements recorded in a single point
        }





    }

}
