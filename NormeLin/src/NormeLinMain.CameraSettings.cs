/*
 * Loads and stores a per-camera profile for the main form. LoadSettings turns the value camera.GetCamera
 * returns for camera.GetPendingIndex() into a profile file name and creates the CaptureSession held in scheduler
 * on that file. It then reads display options, custom sizes, interval, delay and, when
 * initialSettingsRestoreOnConnect is set, initial shooting values into fields and controls. SaveSettings writes
 * the same keys back through that scheduler, then records the camera's
 * capability values and value lists. In this file the scheduler is only created in LoadSettings,
 * so LoadSettings has to run before SaveSettings, and the size arrays it fills are what
 * SaveSettings writes out.
 */
namespace NormeLin
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Web;
	using Xheo.Licensing;
	using AMS.Profile;
	using System.ComponentModel.Design;
	using System.Collections.Generic;

	public partial class NormeLinMain : Form
	{
		/// <summary>
		/// Every read passes a default to GetValue, so a new or partial profile still fills every
		/// field: display factors fall back to 1.0, flags to false, the size count to 0, the
		/// interval to 6.0 and the delay to 3000. SaveSettings must use the same section and key
		/// strings, or the values it writes will not be found here on the next load.
		/// </summary>
		private void LoadSettings()
		{
			string cameraName = camera.GetCamera(camera.GetPendingIndex());
			string fileName = cameraName;
			// IndexOf(...) == 0 means the name starts with the decoded prefix; only then are its
			// first six characters removed, so names without that prefix pass through whole.
			if (cameraName.IndexOf(StringDecoder.Decode("ᒬᓊᓗᓘᓗᒉ"), StringComparison.Ordinal) == 0)
			{
				fileName = fileName.Remove(0, 6);
			}
			// The file name is a decoded leading part, then the trimmed name with every occurrence
			// of one decoded character replaced by another, then a decoded trailing part. Two
			// cameras whose names differ only in that replaced character, or only in the removed
			// prefix, therefore share one profile file.
			fileName = string.Concat(new string[] { StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊᓜᓅ"), fileName.Replace(StringDecoder.Decode("ᒉ"), StringDecoder.Decode("ᓈ")), StringDecoder.Decode("ᓈᒹᓛᓘᓏᓒᓕᓎᒗᓡᓖᓕ") });
			// A new session object is created on every call and replaces any earlier one; every
			// read below and every write in SaveSettings goes through it.
			this.scheduler = new CaptureSession(fileName);
			this.focalLengthMultiplier = this.scheduler.GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓏᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), 1.0);
			this.lens1Multiplier = this.scheduler.GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒚᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), 1.0);
			this.lens2Multiplier = this.scheduler.GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒛᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), 1.0);
			this.useLens1 = this.scheduler.GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒚᒪᓍᓊᓙᓝᓎᓛ"), false);
			this.useLens2 = this.scheduler.GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒛᒪᓍᓊᓙᓝᓎᓛ"), false);
			this.isClosing = this.scheduler.GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓒᓐᓗᓘᓛᓎᒯᓕᓊᓜᓑᒶᓘᓍᓎᒮᓛᓛᓘᓛ"), false);
			this.showEquivalents = this.scheduler.GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓜᓑᓘᓠᒮᓚᓞᓒᓟᓊᓕᓎᓗᓝᓜ"), false);
			// A stored count of zero or less, or a missing key, leaves cameraCropSizes,
			// cameraNames and cameraSizesLoaded as they were, so SaveSettings then writes no size
			// keys.
			int count = this.scheduler.GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᒼᓒᓣᓎᓜ"), 0);
			if (count > 0)
			{
				// The two arrays are parallel: slot i of each comes from the keys with suffix i.
				// With a count of 2, keys ending in 0 and 1 are read for name, width and height.
				this.cameraCropSizes = new Size[count];
				this.cameraNames = new string[count];
				for (int index = 0; index < count; index++)
				{
					this.cameraNames[index] = this.scheduler.GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓊᓖᓎ") + index.ToString(), StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗ"));
					this.cameraCropSizes[index].Width = this.scheduler.GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓠᓒᓍᓝᓑ") + index.ToString(), 0);
					this.cameraCropSizes[index].Height = this.scheduler.GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓑᓎᓒᓐᓑᓝ") + index.ToString(), 0);
					// Each loaded size is passed to camera.SetPreviewSize with camera.Devices[index], which
					// pairs profile slot i with element i of camera.Devices, which needs at least
					// count elements.
					this.camera.SetPreviewSize(this.camera.Devices[index], this.cameraCropSizes[index].Width, this.cameraCropSizes[index].Height);
				}
				// Set only after every slot has been read; SaveSettings treats it as the sign that
				// both arrays exist.
				this.cameraSizesLoaded = true;
			}
			// The stored double is cast to decimal before it reaches the control. The delay
			// default of 3000 selects the integer overload, and that result is cast the same way.
			this.intervalBox.Value = (decimal)this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓝᓒᓖᓎᓕᓊᓙᓜᓎᒲᓗᓝᓎᓛᓟᓊᓕ"), 6.0);
			this.delayBox.Value = (decimal)this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒵᓒᓖᓒᓝ"), 3000);
			// Initial shooting values are read only when initialSettingsRestoreOnConnect is true; otherwise the
			// colorIndex fields and isInitialized keep whatever they held before.
			if (this.initialSettingsRestoreOnConnect)
			{
				// Each stored string has the same decoded default and goes to a different camera
				// method, whose result is kept in a colorIndex field. colorIndexG and colorIndexK
				// both go through camera.IndexOfImageQualityName.
				this.colorIndexA = this.camera.IndexOfIsoName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓘᓘᓝᓒᓗᓐᒶᓘᓍᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexB = this.camera.IndexOfAvName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓞᓝᓝᓎᓛᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexC = this.camera.IndexOfMeteringName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᓙᓎᓛᓝᓞᓛᓎᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexD = this.camera.IndexOfDriveName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒲᒼᒸᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexE = this.camera.IndexOfAfModeName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexF = this.camera.IndexOfMeterModeName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexG = this.camera.IndexOfImageQualityName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexH = this.camera.IndexOfWbName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒶᓎᓝᓎᓛᒶᓘᓍᓎᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexI = this.camera.IndexOfPictureStyleName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒹᓑᓘᓝᓘᒮᓏᓏᓎᓌᓝᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexJ = this.camera.IndexOfAeModeName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒶᓘᓍᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexK = this.camera.IndexOfImageQualityName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexL = this.camera.IndexOfHistogramName(this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓘᓛᓖᓊᓝ"), StringDecoder.Decode("ᒖᓡᒖ")));
				// This key is read as an int with default -1 and stored directly, without passing
				// through the camera.
				this.colorIndexM = this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), -1);
				// SaveSettings writes this key from autoRestartCheck.Checked, so the checkbox
				// state comes back here as isInitialized.
				this.isInitialized = this.scheduler.GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒵᓘᓌᓔ"), false);
			}
		}

		/// <summary>
		/// Writes the sections and keys that LoadSettings reads, plus a name key and capability
		/// values and lists that LoadSettings does not read back. The name written first is
		/// camera.GetCamera(camera.GetPendingIndex()), the same value LoadSettings turns into the profile file name.
		/// </summary>
		private void SaveSettings()
		{
			this.scheduler.SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᒷᓊᓖᓎ"), this.camera.GetCamera(this.camera.GetPendingIndex()));
			this.scheduler.SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓏᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), this.focalLengthMultiplier);
			this.scheduler.SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒚᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), this.lens1Multiplier);
			this.scheduler.SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒛᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), this.lens2Multiplier);
			this.scheduler.SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒚᒪᓍᓊᓙᓝᓎᓛ"), this.useLens1);
			this.scheduler.SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒛᒪᓍᓊᓙᓝᓎᓛ"), this.useLens2);
			this.scheduler.SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓜᓑᓘᓠᒮᓚᓞᓒᓟᓊᓕᓎᓗᓝᓜ"), this.showEquivalents);
			// Sizes are written only when LoadSettings found a positive count, because only then
			// do the arrays exist; a profile that had no sizes gets no size keys.
			if (this.cameraSizesLoaded)
			{
				// The count comes from the array length, and one name, width and height triple is
				// written per slot, with the slot number as the key suffix.
				int sizeCount = this.cameraCropSizes.Length;
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᒼᓒᓣᓎᓜ"), sizeCount);
				for (int index = 0; index < sizeCount; index++)
				{
					// A Size is empty when Width and Height are both 0, as after a profile slot
					// held zeros or no value. Such a slot is refilled from
					// camera.getPreviewSize(camera.Devices[index]) before it is written, and the refilled value also
					// stays in cameraCropSizes.
					if (this.cameraCropSizes[index].IsEmpty)
					{
						this.cameraCropSizes[index] = this.camera.getPreviewSize(this.camera.Devices[index]);
					}
					this.scheduler.SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓊᓖᓎ") + index.ToString(), this.cameraNames[index]);
					this.scheduler.SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓠᓒᓍᓝᓑ") + index.ToString(), this.cameraCropSizes[index].Width);
					this.scheduler.SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓑᓎᓒᓐᓑᓝ") + index.ToString(), this.cameraCropSizes[index].Height);
				}
			}
			this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓝᓒᓖᓎᓕᓊᓙᓜᓎᒲᓗᓝᓎᓛᓟᓊᓕ"), (double)this.intervalBox.Value);
			this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒵᓒᓖᓒᓝ"), (double)this.delayBox.Value);
			// These keys are written only when initialSettingsSaveOnDisconnect is set. Most take
			// camera.GetName of the current value. The format key maps formatBox.SelectedIndex through
			// GetHistogramName, the zoom key takes GetZoomPosition(), and the last key stores autoRestartCheck.Checked.
			if (this.initialSettingsSaveOnDisconnect)
			{
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓘᓘᓝᓒᓗᓐᒶᓘᓍᓎ"), this.camera.GetName(this.camera.GetIsoValue()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓞᓝᓝᓎᓛᒿᓊᓕᓞᓎ"), this.camera.GetName(this.camera.GetAvValue()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᓙᓎᓛᓝᓞᓛᓎᒿᓊᓕᓞᓎ"), this.camera.GetName(this.camera.GetMeteringMode()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒲᒼᒸᒿᓊᓕᓞᓎ"), this.camera.GetName(this.camera.GetDriveMode()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎ"), this.camera.GetName(this.camera.GetAfMode()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎ"), this.camera.GetName(this.camera.GetMeterMode()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), this.camera.GetName(this.camera.GetImageQuality()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒶᓎᓝᓎᓛᒶᓘᓍᓎᒿᓊᓕᓞᓎ"), this.camera.GetName(this.camera.GetWbValue()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒹᓑᓘᓝᓘᒮᓏᓏᓎᓌᓝᒿᓊᓕᓞᓎ"), this.camera.GetName(this.camera.GetPictureStyle()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓘᓛᓖᓊᓝ"), this.camera.GetHistogramName(this.formatBox.SelectedIndex));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒶᓘᓍᓎ"), this.camera.GetName(this.camera.GetAeMode()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), this.camera.GetName(this.camera.GetExposureCompensation()));
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), this.camera.GetZoomPosition());
				this.scheduler.SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒵᓘᓌᓔ"), this.autoRestartCheck.Checked);
			}
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒻᓎᓖᓘᓝᓎᒻᓎᓕᓎᓊᓜᓎᒬᓘᓗᓝᓛᓘᓕ"), this.camera.IsDownloadInProgress());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᓃᓘᓘᓖᒬᓘᓗᓝᓛᓘᓕ"), this.camera.CanZoom());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒼᓎᓝᓝᓒᓗᓐᒼᓑᓘᓘᓝᓒᓗᓐᒹᓊᓛᓊᓖᓎᓝᓎᓛᓜ"), this.camera.IsRecording());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒯᓞᓗᓌᓝᓒᓘᓗᓜ"), this.camera.CanUseViewfinder());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓖᓞᓜᓝᓈᒽᓎᓛᓖᓒᓗᓊᓝᓎᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒫᓎᓏᓘᓛᓎᒬᒭᒻᓎᓕᓎᓊᓜᓎ"), this.camera.IsSaving());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒪᒯᒵᓘᓌᓔᒾᓗᓕᓘᓌᓔ"), this.camera.CanLockAf());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒶᓒᓗᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), this.camera.GetMinZoom());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒶᓊᓡᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), this.camera.GetMaxZoom());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒽᓎᓕᓎ"), this.camera.GetZoomThreshold());
			this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᓀᓒᓍᓎ"), this.camera.GetAvailableShots());
			// Each block below saves one list of supported values. Its count comes from a camera
			// method, and when that count is positive the items are joined with a decoded
			// separator and stored under one key in the same section as the capability values. A
			// count of zero or less writes nothing for that list. Each condition reassigns count,
			// so a block never sees the previous list's count.
			int count;
			if ((count = this.camera.GetIsoCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					// Skipping index 0 places the separator only between items, never before the
					// first. For three items the result is item0, separator, item1, separator,
					// item2, which is two separators.
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetIsoName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒼᓑᓘᓘᓝᓒᓗᓐᒶᓘᓍᓎᓜ"), values);
			}
			// Same pattern: the count comes from camera.GetTvCount() and each item from camera.GetTvName(index).
			if ((count = this.camera.GetTvCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetTvName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒭᓛᓒᓟᓎᒶᓘᓍᓎᓜ"), values);
			}
			// The count comes from camera.GetAvCount() and each item from camera.GetAvName(index); the separator
			// rule is unchanged.
			if ((count = this.camera.GetAvCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetAvName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒼᓑᓞᓝᓝᓎᓛᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.GetMeteringCount() and each item from camera.GetMeteringName(index).
			if ((count = this.camera.GetMeteringCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetMeteringName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒪᓙᓎᓛᓝᓞᓛᓎᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.GetDriveCount() and each item from camera.GetDriveName(index).
			if ((count = this.camera.GetDriveCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetDriveName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒲᒼᒸᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.GetWbCount() and each item from camera.GetWbName(index).
			if ((count = this.camera.GetWbCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetWbName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒶᓎᓝᓎᓛᒶᓘᓍᓎᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.GetPictureStyleCount() and each item from camera.GetPictureStyleName(index).
			if ((count = this.camera.GetPictureStyleCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetPictureStyleName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒹᓑᓘᓝᓘᒮᓏᓏᓎᓌᓝᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.GetImageQualityCount() and each item from camera.GetImageQualityName(index).
			if ((count = this.camera.GetImageQualityCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetImageQualityName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗᓜ"), values);
			}
			// The count comes from camera.GetAeModeCount() and each item from camera.GetAeModeName(index).
			if ((count = this.camera.GetAeModeCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetAeModeName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓕᓊᓜᓑᒶᓘᓍᓎᓜ"), values);
			}
			// The count comes from camera.GetCompensationCount() and each item from camera.GetImageQualityName(index).
			if ((count = this.camera.GetCompensationCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetImageQualityName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗᓜ"), values);
			}
			// The count comes from camera.GetAfModeCount() and each item from camera.GetAfModeName(index).
			if ((count = this.camera.GetAfModeCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetAfModeName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎᓜ"), values);
			}
			// The count comes from camera.GetMeterModeCount() and each item from camera.GetMeterModeName(index).
			if ((count = this.camera.GetMeterModeCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetMeterModeName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎᓜ"), values);
			}
			// The last list: the count comes from camera.GetHistogramCount() and each item from
			// camera.GetHistogramName(index), the same call that maps the format index above, once per
			// list position.
			if ((count = this.camera.GetHistogramCount()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.GetHistogramName(index);
				}
				this.scheduler.SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓘᓛᓖᓊᓝᒿᓊᓕᓞᓎᓜ"), values);
			}
		}
	}
}
