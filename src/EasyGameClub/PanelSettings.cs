/*
 * Keeps panel layout and appearance settings in static properties. They are stored in the
 * Description text of the Class_CodingDate row with ID 4 as eight '#'-separated parts: rows,
 * columns, red, green, blue, whether a background image is used, the image layout as a number, and
 * whether the alarm is on. Read parses that text into the properties, and Save writes them back in
 * the same order. Any new setting must therefore take the same position in both methods.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.ComponentModel;
using System.Xml.Serialization;
using ValdaLor.Code;

namespace EasyGameClub
{
   public class PanelSettings
    {
       private static int rows;
       public static int Rows
       {
           get { return rows; }
           set { rows = value; }
       }

       private static int cols;
       public static int Cols
       {
           get { return cols; }
           set { cols = value; }
       }

       private static Color backColor;
       public static Color BackColor
       {
           get { return backColor; }
           set { backColor = value; }
       }

       private static bool useBackImage;
       public static bool UseBackImage
       {
           get { return useBackImage; }
           set { useBackImage = value; }
       }

       private static ImageLayout backImageLayout;
       [DefaultValue(ImageLayout.Tile)]
       public static ImageLayout BackImageLayout
       {
           get { return backImageLayout; }
           set { backImageLayout = value; }
       }

       private static  bool alarmEnable;
       [DefaultValue(true)]
       public static bool AlarmEnable
       {
           get { return alarmEnable; }
           set { alarmEnable = value; }
       }
	
        public static void Read()
        {
            Utils.OpenConnection();
            // The Class_CodingDate row with ID 4 is read, the same row Save writes to.
            OleDbDataReader reader = new OleDbCommand("Select Top 1 Description from Class_CodingDate NOLOCK where ID=4", Utils.conn).ExecuteReader();
            // If no row matches, Read returns false and the Description lookup below throws.
            reader.Read();
            string description = reader["Description"].ToString();
            Utils.conn.Close();
            char[] separator = { '#' };
            string[] args = description.Split(separator);
            // A part that is not a number throws FormatException, and text with fewer than eight
            // parts throws IndexOutOfRangeException.
            Rows = Int32.Parse(args[0]); Cols = Int32.Parse(args[1]);
            // Alpha is fixed at 255 because only red, green and blue are stored. Example:
            // "5#6#255#0#0#True#1#False" gives 5 rows, 6 columns, opaque red, a background image,
            // Tile layout and no alarm.
            BackColor = Color.FromArgb(255, Int32.Parse(args[2]), Int32.Parse(args[3]), Int32.Parse(args[4]));
            UseBackImage = Boolean.Parse(args[5]);
            BackImageLayout = (ImageLayout)Int32.Parse(args[6]);
            AlarmEnable = Boolean.Parse(args[7]);
        }

        public static void Save()
        {
            string description = Rows.ToString() + "#" + Cols.ToString() + "#";
            description += BackColor.R.ToString() + "#" + BackColor.G.ToString() + "#" + BackColor.B.ToString() + "#";
            // Booleans are written as True or False, the form that Boolean.Parse reads back.
            description += UseBackImage.ToString() + "#" + ((int)BackImageLayout).ToString() + "#" + AlarmEnable.ToString();
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(@"Update Class_CodingDate set Description=@Description where ID=4", Utils.conn);
            cmd.Parameters.AddWithValue("@Description", description);
            // Only an existing row is updated; if there is no row with ID 4, nothing is written.
            cmd.ExecuteNonQuery();
            Utils.conn.Close();
        }
    }
}
