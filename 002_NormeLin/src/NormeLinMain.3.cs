/*
 * Loads and stores a per-camera profile for the main form. LoadSettings turns the value camera.a
 * returns for camera.b() into a profile file name and creates the CaptureSession held in scheduler
 * on that file. It then reads display options, custom sizes, interval, delay and, when
 * hasSavedSettings is set, initial shooting values into fields and controls. SaveSettings writes
 * the same keys back through the ISettingsWriter view of that scheduler, then records the camera's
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
			string cameraName = camera.a(camera.b());
			string fileName = cameraName;
			// IndexOf(...) == 0 means the name starts with the decoded prefix; only then are its
			// first six characters removed, so names without that prefix pass through whole.
			if (cameraName.IndexOf(StringDecoder.Decode("ᒬᓊᓗᓘᓗᒉ")) == 0)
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
			this.brightnessValue = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓏᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), 1.0);
			this.contrastValue = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒚᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), 1.0);
			this.altZoomFactor = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒛᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), 1.0);
			this.isFullscreen = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒚᒪᓍᓊᓙᓝᓎᓛ"), false);
			this.isLayoutLocked = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒛᒪᓍᓊᓙᓝᓎᓛ"), false);
			this.isClosing = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓒᓐᓗᓘᓛᓎᒯᓕᓊᓜᓑᒶᓘᓍᓎᒮᓛᓛᓘᓛ"), false);
			this.autoStart = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓜᓑᓘᓠᒮᓚᓞᓒᓟᓊᓕᓎᓗᓝᓜ"), false);
			// A stored count of zero or less, or a missing key, leaves cameraCropSizes,
			// cameraNames and cameraSizesLoaded as they were, so SaveSettings then writes no size
			// keys.
			int count = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᒼᓒᓣᓎᓜ"), 0);
			if (count > 0)
			{
				// The two arrays are parallel: slot i of each comes from the keys with suffix i.
				// With a count of 2, keys ending in 0 and 1 are read for name, width and height.
				this.cameraCropSizes = new Size[count];
				this.cameraNames = new string[count];
				for (int index = 0; index < count; index++)
				{
					this.cameraNames[index] = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓊᓖᓎ") + index.ToString(), StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗ"));
					this.cameraCropSizes[index].Width = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓠᓒᓍᓝᓑ") + index.ToString(), 0);
					this.cameraCropSizes[index].Height = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓑᓎᓒᓐᓑᓝ") + index.ToString(), 0);
					// Each loaded size is passed to camera.a together with camera.b[index], which
					// pairs profile slot i with element i of camera.b, so camera.b needs at least
					// count elements.
					this.camera.a(this.camera.b[index], this.cameraCropSizes[index].Width, this.cameraCropSizes[index].Height);
				}
				// Set only after every slot has been read; SaveSettings treats it as the sign that
				// both arrays exist.
				this.cameraSizesLoaded = true;
			}
			// The stored double is cast to decimal before it reaches the control. The delay
			// default of 3000 selects the integer overload, and that result is cast the same way.
			this.intervalBox.Value = (decimal)((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓝᓒᓖᓎᓕᓊᓙᓜᓎᒲᓗᓝᓎᓛᓟᓊᓕ"), 6.0);
			this.delayBox.Value = (decimal)((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒵᓒᓖᓒᓝ"), 3000);
			// Initial shooting values are read only when hasSavedSettings is true; otherwise the
			// colorIndex fields and isInitialized keep whatever they held before.
			if (this.hasSavedSettings)
			{
				// Each stored string has the same decoded default and goes to a different camera
				// method, whose result is kept in a colorIndex field. colorIndexG and colorIndexK
				// both go through camera.h.
				this.colorIndexA = this.camera.a(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓘᓘᓝᓒᓗᓐᒶᓘᓍᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexB = this.camera.c(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓞᓝᓝᓎᓛᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexC = this.camera.d(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᓙᓎᓛᓝᓞᓛᓎᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexD = this.camera.e(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒲᒼᒸᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexE = this.camera.j(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexF = this.camera.k(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexG = this.camera.h(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexH = this.camera.f(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒶᓎᓝᓎᓛᒶᓘᓍᓎᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexI = this.camera.g(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒹᓑᓘᓝᓘᒮᓏᓏᓎᓌᓝᒿᓊᓕᓞᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexJ = this.camera.i(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒶᓘᓍᓎ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexK = this.camera.h(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᒖᓡᒖ")));
				this.colorIndexL = this.camera.l(((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓘᓛᓖᓊᓝ"), StringDecoder.Decode("ᒖᓡᒖ")));
				// This key is read as an int with default -1 and stored directly, without passing
				// through the camera.
				this.colorIndexM = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), -1);
				// SaveSettings writes this key from autoRestartCheck.Checked, so the checkbox
				// state comes back here as isInitialized.
				this.isInitialized = ((ISettingsWriter)this.scheduler).GetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒵᓘᓌᓔ"), false);
			}
		}

		/// <summary>
		/// Writes the sections and keys that LoadSettings reads, plus a name key and capability
		/// values and lists that LoadSettings does not read back. The name written first is
		/// camera.a(camera.b()), the same value LoadSettings turns into the profile file name.
		/// </summary>
		private void SaveSettings()
		{
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᒷᓊᓖᓎ"), this.camera.a(this.camera.b()));
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓏᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), this.brightnessValue);
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒚᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), this.contrastValue);
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓕᓎᓗᓜᒛᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ"), this.altZoomFactor);
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒚᒪᓍᓊᓙᓝᓎᓛ"), this.isFullscreen);
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓞᓜᓎᒵᓎᓗᓜᒛᒪᓍᓊᓙᓝᓎᓛ"), this.isLayoutLocked);
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒬᓊᓖᓎᓛᓊ"), StringDecoder.Decode("ᓜᓑᓘᓠᒮᓚᓞᓒᓟᓊᓕᓎᓗᓝᓜ"), this.autoStart);
			// Sizes are written only when LoadSettings found a positive count, because only then
			// do the arrays exist; a profile that had no sizes gets no size keys.
			if (this.cameraSizesLoaded)
			{
				// The count comes from the array length, and one name, width and height triple is
				// written per slot, with the slot number as the key suffix.
				int sizeCount = this.cameraCropSizes.Length;
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᒼᓒᓣᓎᓜ"), sizeCount);
				for (int index = 0; index < sizeCount; index++)
				{
					// A Size is empty when Width and Height are both 0, as after a profile slot
					// held zeros or no value. Such a slot is refilled from
					// camera.a(camera.b[index]) before it is written, and the refilled value also
					// stays in cameraCropSizes.
					if (this.cameraCropSizes[index].IsEmpty)
					{
						this.cameraCropSizes[index] = this.camera.a(this.camera.b[index]);
					}
					((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓗᓊᓖᓎ") + index.ToString(), this.cameraNames[index]);
					((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓠᓒᓍᓝᓑ") + index.ToString(), this.cameraCropSizes[index].Width);
					((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓒᓣᓎᓜ"), StringDecoder.Decode("ᓑᓎᓒᓐᓑᓝ") + index.ToString(), this.cameraCropSizes[index].Height);
				}
			}
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓝᓒᓖᓎᓕᓊᓙᓜᓎᒲᓗᓝᓎᓛᓟᓊᓕ"), (double)this.intervalBox.Value);
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒵᓒᓖᓒᓝ"), (double)this.delayBox.Value);
			// These keys are written only when initialSettingsSaveOnDisconnect is set. Most take
			// camera.a(camera.a()). The format key maps formatBox.SelectedIndex through camera.n,
			// the zoom key takes camera.f(), and the last key stores autoRestartCheck.Checked.
			if (this.initialSettingsSaveOnDisconnect)
			{
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓘᓘᓝᓒᓗᓐᒶᓘᓍᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓑᓞᓝᓝᓎᓛᒿᓊᓕᓞᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᓙᓎᓛᓝᓞᓛᓎᒿᓊᓕᓞᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒲᒼᒸᒿᓊᓕᓞᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒶᓎᓝᓎᓛᒶᓘᓍᓎᒿᓊᓕᓞᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒹᓑᓘᓝᓘᒮᓏᓏᓎᓌᓝᒿᓊᓕᓞᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓘᓛᓖᓊᓝ"), this.camera.n(this.formatBox.SelectedIndex));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒶᓘᓍᓎ"), this.camera.a(this.camera.a()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗ"), this.camera.a(this.camera.b()));
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), this.camera.f());
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒪᒯᒵᓘᓌᓔ"), this.autoRestartCheck.Checked);
			}
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒻᓎᓖᓘᓝᓎᒻᓎᓕᓎᓊᓜᓎᒬᓘᓗᓝᓛᓘᓕ"), this.camera.c());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᓃᓘᓘᓖᒬᓘᓗᓝᓛᓘᓕ"), this.camera.d());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒼᓎᓝᓝᓒᓗᓐᒼᓑᓘᓘᓝᓒᓗᓐᒹᓊᓛᓊᓖᓎᓝᓎᓛᓜ"), this.camera.e());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒯᓞᓗᓌᓝᓒᓘᓗᓜ"), this.camera.f());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓖᓞᓜᓝᓈᒽᓎᓛᓖᓒᓗᓊᓝᓎᒿᓒᓎᓠᓏᓒᓗᓍᓎᓛᒫᓎᓏᓘᓛᓎᒬᒭᒻᓎᓕᓎᓊᓜᓎ"), this.camera.g());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᓜᓈᒪᒯᒵᓘᓌᓔᒾᓗᓕᓘᓌᓔ"), this.camera.h());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒶᓒᓗᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), this.camera.g());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒶᓊᓡᓃᓘᓘᓖᒹᓘᓜᓒᓝᓒᓘᓗ"), this.camera.h());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᒽᓎᓕᓎ"), this.camera.d());
			((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓘᓌᓊᓕᒵᓎᓗᓐᓝᓑᓀᓒᓍᓎ"), this.camera.e());
			// Each block below saves one list of supported values. Its count comes from a camera
			// method, and when that count is positive the items are joined with a decoded
			// separator and stored under one key in the same section as the capability values. A
			// count of zero or less writes nothing for that list. Each condition reassigns count,
			// so a block never sees the previous list's count.
			int count;
			if ((count = this.camera.i()) > 0)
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
					values += this.camera.b(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒼᓑᓘᓘᓝᓒᓗᓐᒶᓘᓍᓎᓜ"), values);
			}
			// Same pattern: the count comes from camera.j() and each item from camera.c(index).
			if ((count = this.camera.j()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.c(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒭᓛᓒᓟᓎᒶᓘᓍᓎᓜ"), values);
			}
			// The count comes from camera.k() and each item from camera.d(index); the separator
			// rule is unchanged.
			if ((count = this.camera.k()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.d(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒼᓑᓞᓝᓝᓎᓛᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.l() and each item from camera.e(index).
			if ((count = this.camera.l()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.e(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒪᓙᓎᓛᓝᓞᓛᓎᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.m() and each item from camera.f(index).
			if ((count = this.camera.m()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.f(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒲᒼᒸᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.n() and each item from camera.g(index).
			if ((count = this.camera.n()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.g(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒶᓎᓝᓎᓛᒶᓘᓍᓎᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.o() and each item from camera.h(index).
			if ((count = this.camera.o()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.h(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒹᓑᓘᓝᓘᒮᓏᓏᓎᓌᓝᒿᓊᓕᓞᓎᓜ"), values);
			}
			// The count comes from camera.p() and each item from camera.i(index).
			if ((count = this.camera.p()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.i(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒮᓡᓙᓘᓜᓞᓛᓎᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗᓜ"), values);
			}
			// The count comes from camera.q() and each item from camera.j(index).
			if ((count = this.camera.q()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.j(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓕᓊᓜᓑᒶᓘᓍᓎᓜ"), values);
			}
			// The count comes from camera.r() and each item from camera.k(index).
			if ((count = this.camera.r()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.k(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓕᓊᓜᓑᒬᓘᓖᓙᓎᓗᓜᓊᓝᓒᓘᓗᓜ"), values);
			}
			// The count comes from camera.s() and each item from camera.l(index).
			if ((count = this.camera.s()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.l(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᓀᓑᓒᓝᓎᒫᓊᓕᓊᓗᓌᓎᓜ"), values);
			}
			// The count comes from camera.t() and each item from camera.m(index).
			if ((count = this.camera.t()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.m(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒪᒯᒭᓒᓜᓝᓊᓗᓌᓎᓜ"), values);
			}
			// The last list: the count comes from camera.u() and each item from camera.n(index).
			// This is the same camera.n that maps the format index above, here called once per
			// list position.
			if ((count = this.camera.u()) > 0)
			{
				string values = StringDecoder.Decode("");
				for (int index = 0; index < count; index++)
				{
					if (index > 0)
					{
						values += StringDecoder.Decode("ᒕ");
					}
					values += this.camera.n(index);
				}
				((ISettingsWriter)this.scheduler).SetValue(StringDecoder.Decode("ᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"), StringDecoder.Decode("ᒯᓘᓛᓖᓊᓝᒿᓊᓕᓞᓎᓜ"), values);
			}
		}
	}
}
