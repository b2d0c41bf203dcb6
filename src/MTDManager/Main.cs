using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;

namespace MTDManager
{
	/// <summary>
	/// Reads and writes the meta.mtd file inside a profile or save directory. Each directory holds
	/// one such file, and a meta.mtd.bak copy is made beside it before each write.
	/// </summary>
	internal class MTDSystems
	{
		/// <summary>
		/// Parse a profile from a specified directory.
		/// </summary>
		/// <param name="dirpath">The profile to parse.</param>
		/// <returns>The profile parsed.</returns>
		public Profile parseProfile(String dirpath)
		{
			Profile prof = new Profile();
			String[] proftemp;

			try
			{
				// Any failure to read the file, such as a missing file or a bad path, returns null
				// before Directory is set, so callers must check for null.
				proftemp = File.ReadAllLines(dirpath + "\\meta.mtd");
			}
			catch (Exception)
			{
				return null;
			}

			prof.Directory = dirpath;

			foreach(String line in proftemp)
			{
				// Only a line that is a single digit sets Weirdnumber. A line like "12" does not
				// match here; it is split below, matches no key and is ignored.
				if (System.Text.RegularExpressions.Regex.IsMatch(line, "^\\d$"))
				{
					prof.Weirdnumber = Convert.ToInt32(line);
					continue;
				}

				String[] vline = line.Split('=');
				// Lines whose text before the first '=' is not one of these keys are skipped.
				switch (vline[0])
				{
					case "CONTAINERNAME":
						prof.Name = vline[1];
						break;
					case "DATATYPE":
						prof.Datatype = vline[1];
						break;
					case "DIFFLEVEL":
						prof.Difficulty = Convert.ToInt32(vline[1]);
						break;
					case "SENSITIVITY":
						prof.MouseSensitivty = Convert.ToDouble(vline[1]);
						break;
					case "SUBTITLES":
						// Convert.ToBoolean accepts "True" or "False" in any case, which is what
						// bool concatenation writes back.
						prof.Subtitles = Convert.ToBoolean(vline[1]);
						break;
					case "VIBRATION":
						prof.Vibration = Convert.ToBoolean(vline[1]);
						break;
					case "VOICEMASKING":
						prof.Voicemasking = Convert.ToBoolean(vline[1]);
						break;
				} //end switch
			} //end foreach

            return prof;
        }
        /// <summary>
        /// Compose a file using settings from a profile.
        /// </summary>
        /// <param name="prof">The profile to compose the file from.</param>
        /// <returns>Whether the file was written.</returns>
		public bool composeProfile(Profile prof)
		{
			// Only these eight lines are written. Any other key present in the file that was read
			// is not carried over.
			String[] metafile = new String[8];
			metafile[0] = prof.Weirdnumber.ToString();
			metafile[1] = "CONTAINERNAME=" + prof.Name;
			metafile[2] = "DATATYPE=" + prof.Datatype;
			metafile[3] = "DIFFLEVEL=" + prof.Difficulty;
			metafile[4] = "SENSITIVITY=" + prof.MouseSensitivty;
			metafile[5] = "SUBTITLES=" + prof.Subtitles;
			metafile[6] = "VIBRATION=" + prof.Vibration;
			metafile[7] = "VOICEMASKING=" + prof.Voicemasking;

			// The backup is taken before the write and replaces any earlier .bak, so only one
			// previous version is kept.
			if (File.Exists(prof.Directory + "\\meta.mtd"))
				File.Copy(prof.Directory + "\\meta.mtd", prof.Directory + "\\meta.mtd.bak", true);

			// A failed write returns false. The .bak copy from the step above still holds the
			// previous contents.
			try
			{
				File.WriteAllLines(prof.Directory + "\\meta.mtd", metafile);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Parse a save file from a specified directory.
        /// </summary>
        /// <param name="dirpath">The save file to parse.</param>
        /// <returns>The save file parsed.</returns>
		public SaveFile parseSaveFile(String dirpath)
		{
			// Parsing follows the same rules as parseProfile: a null result on read failure, a
			// single-digit line as Weirdnumber, and unknown keys ignored.
			SaveFile sf = new SaveFile();
			String[] savetemp;

			try
			{
				savetemp = File.ReadAllLines(dirpath + "\\meta.mtd");
			}
			catch (Exception)
			{
				return null;
			}

			sf.Directory = dirpath;

			foreach (String line in savetemp)
			{
				if (System.Text.RegularExpressions.Regex.IsMatch(line, "^\\d$"))
				{
					sf.Weirdnumber = Convert.ToInt32(line);
					continue;
				}

				String[] vline = line.Split('=');
				switch (vline[0])
				{
					case "CONTAINERNAME":
						// Assigning through FullName also derives Gametime, so this must go
						// through the property rather than the field.
						sf.FullName = vline[1];
						break;
					case "DATATYPE":
						sf.Datatype = vline[1];
						break;
					case "AUTOSAVE":
						sf.IsAutoSave = Convert.ToBoolean(vline[1]);
						break;
					case "OWNER":
						sf.Owner = vline[1];
						break;
					case "QUICKSAVE":
						sf.IsQuickSave = Convert.ToBoolean(vline[1]);
						break;
					case "TITLE":
						sf.Title = vline[1];
						break;
				} //end switch
			} //end foreach

            return sf;
		}
        public bool composeSaveFile(SaveFile sf)
        {
			// Same backup and result as composeProfile, with seven lines in this fixed order.
			String[] metafile = new String[7];
			metafile[0] = sf.Weirdnumber.ToString();
			metafile[1] = "AUTOSAVE=" + sf.IsAutoSave;
			metafile[2] = "CONTAINERNAME=" + sf.FullName;
			metafile[3] = "DATATYPE=" + sf.Datatype;
			metafile[4] = "OWNER=" + sf.Owner;
			metafile[5] = "QUICKSAVE=" + sf.IsQuickSave;
			metafile[6] = "TITLE=" + sf.Title;

			if (File.Exists(sf.Directory + "\\meta.mtd"))
				File.Copy(sf.Directory + "\\meta.mtd", sf.Directory + "\\meta.mtd.bak", true);

			try
			{
				File.WriteAllLines(sf.Directory + "\\meta.mtd", metafile);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
        }
		/// <summary>
		/// Completely remove a save file from the computer.
		/// </summary>
		/// <param name="sf">The save file to remove.</param>
		public void removeSaveFile(SaveFile sf)
		{
			DirectoryInfo di;
			try
			{
				di = new DirectoryInfo(sf.Directory);
			}
            catch (Exception)
            {
				// A DirectoryInfo that cannot be built, for example from a null path, ends the
				// call without deleting anything.
				return;
            }
			// The delete is recursive and removes the whole save directory with its contents.
			// Errors from the delete itself are not caught here.
			di.Delete(true);
		}
    }

	/// <summary>
	/// Contains properties and methods to allow the user to play around with a save file.
	/// </summary>
	public class SaveFile
	{
		private string d_directory;
		private int d_weirdnumber;
		private bool d_isautosave;
		private string d_fullname;
		private string d_datatype;
		private string d_owner;
		private bool d_isquicksave;
		private string d_title;
		/// <summary>
		/// Has no setter. It is only filled by the FullName setter.
		/// </summary>
		private string d_gametime;

		/// <summary>
		/// A constructor to be used when deserializing a save file.
		/// </summary>
		public SaveFile()
		{
		}
		/// <summary>
		/// Assigns d_fullname directly, so Gametime is not derived here and stays null.
		/// </summary>
		public SaveFile(string directory, int weirdnumber, bool isautosave, string fullname, string datatype, string owner, bool isquicksave, string title)
		{
			d_directory = directory;
			d_weirdnumber = weirdnumber;
			d_isautosave = isautosave;
			d_fullname = fullname;
			d_datatype = datatype;
			d_owner = owner;
			d_isquicksave = isquicksave;
			d_title = title;
		}
		/// <summary>
		/// Gets the gametime.
		/// </summary>
		public string Gametime
		{
			get { return d_gametime; }
		}
		/// <summary>
		/// The datatype.
		/// </summary>
		public string Datatype
		{
			get { return d_datatype; }
			set { d_datatype = value; }
		}
		/// <summary>
		/// The title of the save file, specified by the creator.
		/// </summary>
		public string Title
		{
			get { return d_title; }
			set { d_title = value; }
		}
		/// <summary>
		/// States whether this save file is a QuickSave.
		/// </summary>
		public bool IsQuickSave
		{
			get { return d_isquicksave; }
			set { d_isquicksave = value; }
		}
		/// <summary>
		/// States whether this save file is an AutoSave.
		/// </summary>
		public bool IsAutoSave
		{
			get { return d_isautosave; }
			set { d_isautosave = value; }
		}
		/// <summary>
		/// The directory this save file belongs in.
		/// </summary>
		public string Directory
		{
			get { return d_directory; }
			set { d_directory = value; }
		}
		/// <summary>
		/// Name of container, which contains level number, gametime, etc.
		/// </summary>
		public string FullName
		{
			get { return d_fullname; }
			set
			{
				d_fullname = value;

				// The name is split on '-' and the last piece shaped like hh:mm:ss wins. For
				// example, "L03-01:22:45-A" gives "01:22:45". If no piece matches, the previous
				// Gametime is kept. A null value throws on Split.
				string[] dvals = value.Split('-');
				foreach (string cval in dvals)
				{
					if (System.Text.RegularExpressions.Regex.IsMatch(cval, "^\\d\\d:\\d\\d:\\d\\d$"))
					{
						d_gametime = cval;
					}
				}
			}
		}
		/// <summary>
		/// Unknown as to what it does, change at your own risk.
		/// </summary>
		public int Weirdnumber
		{
			get { return d_weirdnumber; }
			set { d_weirdnumber = value; }
		}
		/// <summary>
		/// The owner of the save file.
		/// </summary>
		public string Owner
		{
			get { return d_owner; }
			set { d_owner = value; }
		}
	}
	/// <summary>
	/// Contains properties and methods to allow the user to play around with a profile.
	/// </summary>
	// This attribute makes Name the property selected by default.
	[DefaultProperty("Name")]
	public class Profile
	{
		private string d_directory;
		private int d_weirdnumber;
		private string d_name;
		private string d_datatype;
		private int d_difficulty;
		private double d_sensitivity;
		private bool d_subtitles;
		private bool d_vibration;
		private bool d_voicemasking;

        public Profile()
        {
            
        }

		public Profile(string directory, int weirdnumber, string name, string datatype, int difficulty, double sensitivity, bool subititles, bool vibration, bool voicemasking)
        {
			d_directory = directory;
			d_datatype = datatype;
			d_difficulty = difficulty;
			d_name = name;
			d_sensitivity = sensitivity;
			d_subtitles = subititles;
			d_voicemasking = voicemasking;
			d_weirdnumber = weirdnumber;
			d_vibration = vibration;
		}

		public void DebugWriteProperties()
		{
		}

		/// <summary>
		/// The directory the profile belongs in.
		/// </summary>
		[BrowsableAttribute(false)]
		public string Directory
		{
			// Hidden from the property grid, but composeProfile still uses it as the folder to
			// write into.
			get { return d_directory; }
			set { d_directory = value; }
		}
		/// <summary>
		/// Unknown as to what it does, change at your own risk.
		/// </summary>
		[DescriptionAttribute("Unknown as to what it does, change at your own risk.")]
		[CategoryAttribute("Profile Settings")]
		public int Weirdnumber
		{
			get { return d_weirdnumber; }
			set { d_weirdnumber = value; }
		}
		/// <summary>
		/// Game controllers.
		/// </summary>
		[DescriptionAttribute("Game controllers.")]
		[CategoryAttribute("Profile Settings")]
		public bool Vibration
		{
			get { return d_vibration; }
			set { d_vibration = value; }
		}
		/// <summary>
		/// Gets and sets the profile name.
		/// </summary>
		[DescriptionAttribute("WARNING: See the Profiles page of the help for important information.")]
		[CategoryAttribute("Profile Settings")]
		public String Name
		{
			get { return d_name;  }
			set { d_name = value; }
		}
		/// <summary>
		/// Better leave this one alone.
		/// </summary>
		[DescriptionAttribute("Better leave this one alone.")]
		[CategoryAttribute("Profile Settings")]
		[ReadOnlyAttribute(true)]
		public String Datatype
		{
			// Read-only in the grid. The setter stays public so parseProfile can assign it.
			get { return d_datatype; }
			set { d_datatype = value; }
		}
		/// <summary>
		/// The difficulty of the profile, 0 = easy, 1 = medium, 2 = hard.
		/// </summary>
		[DescriptionAttribute("0 = easy; 1 = medium; 2 = hard.")]
		[CategoryAttribute("Profile Settings")]
		public int Difficulty
		{
			get { return d_difficulty; }
			// No range check is applied, so any int entered is written to the file.
			set { d_difficulty = value; }
		}
		/// <summary>
		/// The sensitivity of the mouse.
		/// </summary>
		[DescriptionAttribute("This number can be entered to the nearest hundredth: (#.##). 4.00 is a good value.")]
		[CategoryAttribute("Profile Settings")]
		public double MouseSensitivty
		{
			get { return d_sensitivity; }
			// No rounding or range check is applied. The value is written back as double.ToString
			// formats it.
			set { d_sensitivity = value; }
		}
		/// <summary>
		/// Diplays subtitles in the game.
		/// </summary>
		[DescriptionAttribute("Almost like a real movie!")]
		[CategoryAttribute("Profile Settings")]
		public bool Subtitles
		{
			get { return d_subtitles; }
			set { d_subtitles = value; }
		}
		/// <summary>
		/// No idea what this does.
		/// </summary>
		[DescriptionAttribute("No idea what this does.")]
		[CategoryAttribute("Profile Settings")]
		public bool Voicemasking
		{
			get { return d_voicemasking; }
			set { d_voicemasking = value; }
		}


	}
}
