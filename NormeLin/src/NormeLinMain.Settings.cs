/*
 * Stores the main form's settings through the capture engine's settings writer and runs the
 * preferences dialog in both directions. SaveSettings writes window bounds, session naming,
 * overlay, flash, preview, timer, notification and sleep-schedule values as section/key pairs
 * whose names come from StringDecoder.Decode. ShowPreferences copies the same fields into a
 * NormeLinPrefs dialog. On OK it copies them back, repaints the affected panels and may reset the
 * frame sequence. RefreshCameraSizes supplies the per-device sizes and names that the dialog lists
 * when a camera is connected. Sleep-schedule fields are replaced while sleepMutex is held.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using AMS.Profile;
using GBCamera;
using Xheo.Licensing;

namespace NormeLin
{
	public partial class NormeLinMain : Form
	{
        /// <summary>
        /// Writes every persisted field as a section/key pair. onExit (true on closing) is used only
        /// as the value of one key in the same section as the hot keys, so the caller decides what
        /// gets stored there.
        /// </summary>
        private void SaveSettings(bool onExit)
        {
			// One try covers every write. An exception from any SetValue stops the remaining
			// writes, and its message goes to the log.
			try {
				captureEngine.SetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓕᓎᓏᓝ"), Bounds.Left);
				captureEngine.SetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓝᓘᓙ"), Bounds.Top);
				captureEngine.SetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓠᓒᓍᓝᓑ"), Bounds.Width);
				captureEngine.SetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓑᓎᓒᓐᓑᓝ"), Bounds.Height);

				captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒷᓊᓖᓎ"), sessionName);
				captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒹᓛᓎᓏᓒᓡ"), sessionPrefix);
				captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒹᓛᓎᓏᓒᓡ"), filePrefix);
				captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᓋᓎᓛᒭᓒᓐᓒᓝᓜ"), numberDigits.ToString());
				captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒶᓊᓒᓗᒯᓘᓕᓍᓎᓛᓗᓊᓖᓎ"), captureFolder);
				captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒽᓎᓖᓙᒯᓘᓕᓍᓎᓛᓗᓊᓖᓎ"), baseFolderName);
				
				// The second set of session keys is written only when the session has stored a
				// picture. With fileCounter of 1 or 0, only the keys above are stored.
				if (fileCounter > 1) {
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓞᓕᓕᓗᓊᓖᓎᒼᓎᓜᓜᓒᓘᓗᒹᓛᓎᓟᓒᓘᓞᓜ"), currentFolder);
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒯᓘᓕᓍᓎᓛᒹᓛᓎᓟᓒᓘᓞᓜ"), currentName);
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒷᓊᓖᓎᒹᓛᓎᓟᓒᓘᓞᓜ"), sessionName);
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒹᓛᓎᓏᓒᓡᒹᓛᓎᓟᓒᓘᓞᓜ"), sessionPrefix);
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒹᓛᓎᓏᓒᓡᒹᓛᓎᓟᓒᓘᓞᓜ"), filePrefix);
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᓋᓎᓛᒭᓒᓐᓒᓝᓜᒹᓛᓎᓟᓒᓘᓞᓜ"), numberDigits.ToString());
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒶᓊᓒᓗᒯᓘᓕᓍᓎᓛᓗᓊᓖᓎᒹᓛᓎᓟᓒᓘᓞᓜ"), captureFolder);
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒬᓘᓞᓗᓝᒹᓛᓎᓟᓒᓘᓞᓜ"), fileCounter.ToString());
					captureEngine.SetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒬᓘᓞᓗᓝᒶᓊᓡᓒᓖᓞᓖᒹᓛᓎᓟᓒᓘᓞᓜ"), fileCounterLimit.ToString());
				}
				
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒰᓞᓒᓍᓎᓜ"), isGraphVisible);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒶᓊᓜᓔ"), showMask);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓘᓕᓘᓛᒶᓊᓜᓔ"), maskColor.ToArgb());

				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒰᓛᓒᓍ"), showGrid);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓘᓕᓘᓛᒰᓛᓒᓍ"), gridColor.ToArgb());

				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓐᓛᓒᓍᓁ"), gridColumns);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓐᓛᓒᓍᓂ"), gridRows);

				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒬᓛᓘᓙ"), showCrop);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓘᓕᓘᓛᒬᓛᓘᓙ"), cropColor.ToArgb());
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓛᓘᓙᓀᓒᓍᓝᓑ"), aspectSize.Width);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓛᓘᓙᒱᓎᓒᓐᓑᓝ"), aspectSize.Height);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓘᓟᓎᓛᓕᓊᓢᒹᓛᓎᓟᓒᓘᓞᓜᒯᓛᓊᓖᓎ"), enableGhosting);

				captureEngine.SetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᓀᓑᓒᓝᓎ"), flashWhite);
				captureEngine.SetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒻᓎᓍ"), flashRed);
				captureEngine.SetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒰᓛᓎᓎᓗ"), flashGreen);
				captureEngine.SetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒫᓕᓞᓎ"), flashBlue);
				captureEngine.SetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒬᓘᓕᓘᓛ"), alertColor.ToArgb());

				captureEngine.SetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓖᓘᓟᓒᓎᒹᓛᓎᓟᓒᓎᓠᒸᓗᒫᓢᒭᓎᓏᓊᓞᓕᓝ"), moviePreviewOnByDefault);
				captureEngine.SetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓙᓛᓎᓟᓒᓎᓠᒯᓛᓊᓖᓎᒵᓒᓖᓒᓝᒶᓊᓡᓒᓖᓞᓖ"), frameLimitMaximum);
				captureEngine.SetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓙᓛᓎᓟᓒᓎᓠᒯᓛᓊᓖᓎᒵᓒᓖᓒᓝ"), frameLimit);
				captureEngine.SetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓙᓛᓎᓟᓒᓎᓠᒯᓛᓊᓖᓎᓜᒹᓎᓛᒼᓎᓌᓘᓗᓍ"), framesPerSecond);

				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓋᓎᓎᓙᒫᓎᓏᓘᓛᓎ"), beepBefore);
				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓋᓎᓎᓙᒼᓎᓌᓘᓗᓍᓜ"), beepSeconds);

				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓎᓝᓝᓒᓗᓐᓜᒼᓊᓟᓎᒸᓗᒭᓒᓜᓌᓘᓗᓗᓎᓌᓝ"), initialSettingsSaveOnDisconnect);
				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓎᓝᓝᓒᓗᓐᓜᒻᓎᓜᓝᓘᓛᓎᒸᓗᒬᓘᓗᓗᓎᓌᓝ"), initialSettingsRestoreOnConnect);
				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓔᓎᓢᒻᓎᓕᓎᓊᓜᓎ"), (int)releaseHotKey);
				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓔᓎᓢᒹᓛᓎᓟᓒᓎᓠ"), (int)previewHotKey);
				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓊᓕᓕᓘᓠᒶᓞᓕᓝᓒᒹᓛᓘᓌᓎᓜᓜ"), allowMultiProcess);
				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓙᓛᓎᓏᓜᒼᓊᓟᓎᓍᒸᓗᒮᓡᓒᓝ"), onExit);
				captureEngine.SetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓌᓊᓙᓝᓞᓛᓎᒮᓛᓛᓘᓛᒻᓎᓌᓘᓟᓎᓛ"), isRefreshNeeded);

				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒷᓘᓝᓒᓏᓢᒸᓗ"), emailEnabled);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒷᓘᓝᓒᓏᓢᒮᓗᓊᓋᓕᓎᓍ"), emailNotifyEnabled);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒼᓎᓛᓟᓎᓛ"), emailServer);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒯᓛᓘᓖ"), emailFrom);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒽᓘ"), emailTo);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒬᓌ"), emailCc);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒫᓌᓌ"), emailBcc);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒸᓗᒹᓛᓘᓐᓛᓊᓖᒼᓝᓊᓛᓝᓞᓙ"), emailOnProgramStartup);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒸᓗᒬᓊᓖᓎᓛᓊᒼᓑᓞᓝᓍᓘᓠᓗ"), emailOnCameraShutdown);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒪᓝᒲᓗᓝᓎᓛᓟᓊᓕᓜ"), emailAtIntervals);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒪᓝᒲᓗᓝᓎᓛᓟᓊᓕᓜᒬᓘᓞᓗᓝ"), emailAtIntervalsCount);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᓀᓑᓎᓗᒽᓒᓖᓎᓕᓊᓙᓜᓎᒼᓝᓘᓙᓜ"), emailWhenTimelapseStops);
				captureEngine.SetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᓀᓑᓎᓗᒼᓕᓎᓎᓙᒼᓝᓊᓛᓝᓜᒼᓝᓘᓙᓜ"), emailWhenSleepStarts);

				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᓒᓗᓐᒮᓗᓊᓋᓕᓎᓍ"), sleepEnabled);
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᓒᓗᓐᒲᓐᓗᓘᓛᓎᒭᒼᒽ"), isHistoryVisible);
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒪᓋᓜᓘᓕᓞᓝᓎ"), sleepStartAbsolute);
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒪᓋᓜᓘᓕᓞᓝᓎ"), sleepEndAbsolute);
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒸᓏᓏᓜᓎᓝ"), sleepStartOffset);
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒸᓏᓏᓜᓎᓝ"), sleepEndOffset);
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒽᓒᓖᓎᒸᓏᒭᓊᓢ"), sleepStartTimeOfDay.ToString());
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒽᓒᓖᓎᒸᓏᒭᓊᓢ"), sleepEndTimeOfDay.ToString());
				captureEngine.SetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒫᓎᓐᓒᓗᒷᓎᓠᒼᓎᓜᓜᓒᓘᓗ"), isHistoryDirty);

				captureEngine.SetValue(StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), StringDecoder.Decode("ᓜᓎᓕᓎᓌᓝᓎᓍᒵᓘᓌᓊᓝᓒᓘᓗ"), selectedLocation);
				// The count is written before the entries so a reader knows how many indexed keys
				// exist. Keys at indexes at or beyond this count are not touched here.
				int count = locations.Count;
				captureEngine.SetValue(StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), StringDecoder.Decode("ᓗᓞᓖᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), count);
				// Each entry's key is the decoded prefix with the index appended. For three items
				// the keys are prefix+"0", prefix+"1" and prefix+"2", each holding the item's
				// ToString().
				for (int ctr = 0; ctr < count; ctr++) {
					captureEngine.SetValue(StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), StringDecoder.Decode("ᓕᓘᓌᓊᓝᓒᓘᓗ") + ctr.ToString(), locations[ctr].ToString());
				}

			} catch (Exception exception){
				LogMessage(exception.Message);
			}
		}

		/// <summary>
		/// Reads back every value SaveSettings(bool) writes, under the same section/key pairs. A
		/// missing or unreadable value keeps the default given here, and the defaults lie inside
		/// the ranges the preferences dialog accepts. The window bounds are kept for Load (after the
		/// form's auto-scaling) only when the last save came from a normal close and they still lie
		/// on a screen.
		/// </summary>
		private void LoadGlobalSettings()
		{
			ISettingsWriter settings = captureEngine;
			Rectangle bounds = new Rectangle(
				settings.GetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓕᓎᓏᓝ"), Bounds.Left),
				settings.GetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓝᓘᓙ"), Bounds.Top),
				settings.GetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓠᓒᓍᓝᓑ"), Bounds.Width),
				settings.GetValue(StringDecoder.Decode("ᒶᓊᓒᓗᓀᓒᓗᓍᓘᓠ"), StringDecoder.Decode("ᓑᓎᓒᓐᓑᓝ"), Bounds.Height));
			if (settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓙᓛᓎᓏᓜᒼᓊᓟᓎᓍᒸᓗᒮᓡᓒᓝ"), false)) {
				foreach (Screen screen in Screen.AllScreens) {
					if (screen.WorkingArea.IntersectsWith(bounds)) {
						StartPosition = FormStartPosition.Manual;
						restoredBounds = bounds;
						break;
					}
				}
			}

			sessionName    = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒷᓊᓖᓎ"), StringDecoder.Decode("ᓈᒼᓎᓜᓜᓒᓘᓗ"));
			sessionPrefix  = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒹᓛᓎᓏᓒᓡ"), StringDecoder.Decode("ᓢᓢᒖᒶᒶᒖᓍᓍᓈᒱᒱᓖᓖ"));
			filePrefix     = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒹᓛᓎᓏᓒᓡ"), StringDecoder.Decode("ᒲᓖᓐᓈ"));
			numberDigits   = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᓋᓎᓛᒭᓒᓐᓒᓝᓜ"), 4);
			captureFolder  = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒶᓊᓒᓗᒯᓘᓕᓍᓎᓛᓗᓊᓖᓎ"), Environment.CurrentDirectory);
			baseFolderName = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒽᓎᓖᓙᒯᓘᓕᓍᓎᓛᓗᓊᓖᓎ"), "");

			// The previous session, written only when it had more than one file, comes back into
			// the pending fields that CommitPendingSettings copies when the user resumes it.
			pendingFolder = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓞᓕᓕᓗᓊᓖᓎᒼᓎᓜᓜᓒᓘᓗᒹᓛᓎᓟᓒᓘᓞᓜ"), "");
			pendingName = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒯᓘᓕᓍᓎᓛᒹᓛᓎᓟᓒᓘᓞᓜ"), "");
			pendingSessionName = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒷᓊᓖᓎᒹᓛᓎᓟᓒᓘᓞᓜ"), sessionName);
			pendingSessionPrefix = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓜᓎᓜᓜᓒᓘᓗᒹᓛᓎᓏᓒᓡᒹᓛᓎᓟᓒᓘᓞᓜ"), sessionPrefix);
			pendingFilePrefix = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒹᓛᓎᓏᓒᓡᒹᓛᓎᓟᓒᓘᓞᓜ"), filePrefix);
			pendingCount  = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓗᓞᓖᓋᓎᓛᒭᓒᓐᓒᓝᓜᒹᓛᓎᓟᓒᓘᓞᓜ"), numberDigits);
			pendingCaptureFolder = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓒᓖᓊᓐᓎᒶᓊᓒᓗᒯᓘᓕᓍᓎᓛᓗᓊᓖᓎᒹᓛᓎᓟᓒᓘᓞᓜ"), captureFolder);
			pendingFileCounter = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒬᓘᓞᓗᓝᒹᓛᓎᓟᓒᓘᓞᓜ"), 0);
			pendingFileCounterLimit = settings.GetValue(StringDecoder.Decode("ᒯᓒᓕᓎᓜ"), StringDecoder.Decode("ᓏᓒᓕᓎᒬᓘᓞᓗᓝᒶᓊᓡᓒᓖᓞᓖᒹᓛᓎᓟᓒᓘᓞᓜ"), 0);
			canResumeSession = pendingFileCounter > 1;

			isGraphVisible   = settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒰᓞᓒᓍᓎᓜ"), true);
			showMask         = settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒶᓊᓜᓔ"), false);
			maskColor        = ReadColor(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓘᓕᓘᓛᒶᓊᓜᓔ"), Color.Black);
			showGrid         = settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒰᓛᓒᓍ"), false);
			gridColor        = ReadColor(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓘᓕᓘᓛᒰᓛᓒᓍ"), Color.White);
			gridColumns      = settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓐᓛᓒᓍᓁ"), 3);
			gridRows         = settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓐᓛᓒᓍᓂ"), 3);
			showCrop         = settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓜᓑᓘᓠᒬᓛᓘᓙ"), false);
			cropColor        = ReadColor(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓘᓕᓘᓛᒬᓛᓘᓙ"), Color.Red);
			aspectSize       = new Size(settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓛᓘᓙᓀᓒᓍᓝᓑ"), 1920),
			                            settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓌᓛᓘᓙᒱᓎᓒᓐᓑᓝ"), 1080));
			enableGhosting   = settings.GetValue(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓘᓟᓎᓛᓕᓊᓢᒹᓛᓎᓟᓒᓘᓞᓜᒯᓛᓊᓖᓎ"), false);

			flashWhite = settings.GetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᓀᓑᓒᓝᓎ"), true);
			flashRed   = settings.GetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒻᓎᓍ"), false);
			flashGreen = settings.GetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒰᓛᓎᓎᓗ"), false);
			flashBlue  = settings.GetValue(StringDecoder.Decode("ᒱᓒᓜᓝᓘᓐᓛᓊᓖ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒫᓕᓞᓎ"), false);
			alertColor = ReadColor(StringDecoder.Decode("ᒰᓞᓒᓍᓎᓜ"), StringDecoder.Decode("ᓏᓕᓊᓜᓑᒬᓘᓕᓘᓛ"), Color.Red);

			moviePreviewOnByDefault = settings.GetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓖᓘᓟᓒᓎᒹᓛᓎᓟᓒᓎᓠᒸᓗᒫᓢᒭᓎᓏᓊᓞᓕᓝ"), false);
			frameLimitMaximum = settings.GetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓙᓛᓎᓟᓒᓎᓠᒯᓛᓊᓖᓎᒵᓒᓖᓒᓝᒶᓊᓡᓒᓖᓞᓖ"), 900);
			frameLimit        = settings.GetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓙᓛᓎᓟᓒᓎᓠᒯᓛᓊᓖᓎᒵᓒᓖᓒᓝ"), 100);
			framesPerSecond   = settings.GetValue(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠ"), StringDecoder.Decode("ᓙᓛᓎᓟᓒᓎᓠᒯᓛᓊᓖᓎᓜᒹᓎᓛᒼᓎᓌᓘᓗᓍ"), 10);

			beepBefore  = settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓋᓎᓎᓙᒫᓎᓏᓘᓛᓎ"), false);
			beepSeconds = settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓋᓎᓎᓙᒼᓎᓌᓘᓗᓍᓜ"), 2);
			initialSettingsSaveOnDisconnect = settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓎᓝᓝᓒᓗᓐᓜᒼᓊᓟᓎᒸᓗᒭᓒᓜᓌᓘᓗᓗᓎᓌᓝ"), true);
			initialSettingsRestoreOnConnect = settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓒᓗᓒᓝᓒᓊᓕᒼᓎᓝᓝᓒᓗᓐᓜᒻᓎᓜᓝᓘᓛᓎᒸᓗᒬᓘᓗᓗᓎᓌᓝ"), true);
			releaseHotKey = (Keys)settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓔᓎᓢᒻᓎᓕᓎᓊᓜᓎ"), (int)Keys.F2);
			previewHotKey = (Keys)settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓔᓎᓢᒹᓛᓎᓟᓒᓎᓠ"), (int)Keys.F3);
			allowMultiProcess = settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓊᓕᓕᓘᓠᒶᓞᓕᓝᓒᒹᓛᓘᓌᓎᓜᓜ"), false);
			isRefreshNeeded = settings.GetValue(StringDecoder.Decode("ᒸᓝᓑᓎᓛ"), StringDecoder.Decode("ᓌᓊᓙᓝᓞᓛᓎᒮᓛᓛᓘᓛᒻᓎᓌᓘᓟᓎᓛ"), false);

			emailEnabled          = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒷᓘᓝᓒᓏᓢᒸᓗ"), false);
			emailNotifyEnabled    = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒷᓘᓝᓒᓏᓢᒮᓗᓊᓋᓕᓎᓍ"), false);
			emailServer           = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒼᓎᓛᓟᓎᓛ"), "localhost");
			emailFrom             = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒯᓛᓘᓖ"), "");
			emailTo               = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒽᓘ"), "");
			emailCc               = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒬᓌ"), "");
			emailBcc              = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒫᓌᓌ"), "");
			emailOnProgramStartup = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒸᓗᒹᓛᓘᓐᓛᓊᓖᒼᓝᓊᓛᓝᓞᓙ"), false);
			emailOnCameraShutdown = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒸᓗᒬᓊᓖᓎᓛᓊᒼᓑᓞᓝᓍᓘᓠᓗ"), false);
			emailAtIntervals      = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒪᓝᒲᓗᓝᓎᓛᓟᓊᓕᓜ"), false);
			emailAtIntervalsCount = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᒪᓝᒲᓗᓝᓎᓛᓟᓊᓕᓜᒬᓘᓞᓗᓝ"), 100);
			emailWhenTimelapseStops = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᓀᓑᓎᓗᒽᓒᓖᓎᓕᓊᓙᓜᓎᒼᓝᓘᓙᓜ"), false);
			emailWhenSleepStarts  = settings.GetValue(StringDecoder.Decode("ᒮᓖᓊᓒᓕᒷᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), StringDecoder.Decode("ᓎᓖᓊᓒᓕᓀᓑᓎᓗᒼᓕᓎᓎᓙᒼᓝᓊᓛᓝᓜᒼᓝᓘᓙᓜ"), false);

			sleepEnabled     = settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᓒᓗᓐᒮᓗᓊᓋᓕᓎᓍ"), false);
			isHistoryVisible = settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᓒᓗᓐᒲᓐᓗᓘᓛᓎᒭᒼᒽ"), false);
			sleepStartAbsolute = settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒪᓋᓜᓘᓕᓞᓝᓎ"), true);
			sleepEndAbsolute = settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒪᓋᓜᓘᓕᓞᓝᓎ"), true);
			sleepStartOffset = settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒸᓏᓏᓜᓎᓝ"), 0);
			sleepEndOffset   = settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒸᓏᓏᓜᓎᓝ"), 0);
			if (! TimeSpan.TryParse(settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒼᓝᓊᓛᓝᒽᓒᓖᓎᒸᓏᒭᓊᓢ"), ""), out sleepStartTimeOfDay)) {
				sleepStartTimeOfDay = new TimeSpan(22, 0, 0);
			}
			if (! TimeSpan.TryParse(settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒽᓒᓖᓎᒸᓏᒭᓊᓢ"), ""), out sleepEndTimeOfDay)) {
				sleepEndTimeOfDay = new TimeSpan(6, 0, 0);
			}
			isHistoryDirty   = settings.GetValue(StringDecoder.Decode("ᒼᓕᓎᓎᓙᒬᓢᓌᓕᓎ"), StringDecoder.Decode("ᓜᓕᓎᓎᓙᒮᓗᓍᒫᓎᓐᓒᓗᒷᓎᓠᒼᓎᓜᓜᓒᓘᓗ"), false);

			selectedLocation = settings.GetValue(StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), StringDecoder.Decode("ᓜᓎᓕᓎᓌᓝᓎᓍᒵᓘᓌᓊᓝᓒᓘᓗ"), -1);
			int count = settings.GetValue(StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), StringDecoder.Decode("ᓗᓞᓖᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), 0);
			locations = new ArrayList();
			for (int ctr = 0; ctr < count; ctr++) {
				try {
					locations.Add(GBLocation.Place.Parse(settings.GetValue(StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗᓜ"), StringDecoder.Decode("ᓕᓘᓌᓊᓝᓒᓘᓗ") + ctr.ToString(), "")));
				} catch (FormatException) {
				}
			}
			if (selectedLocation >= locations.Count) {
				selectedLocation = -1;
			}
		}

		/// <summary>
		/// Reads a colour that SaveSettings wrote as its ARGB value in invariant-culture decimal
		/// text; anything else gives the default.
		/// </summary>
		private Color ReadColor(string section, string key, Color defaultColor)
		{
			int argb;
			if (Int32.TryParse(captureEngine.GetValue(section, key, ""), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out argb)) {
				return Color.FromArgb(argb);
			}
			return defaultColor;
		}
		
		/// <summary>
		/// Fills cameraCropSizes and cameraNames in step, one slot per entry in camera.Devices, so
		/// slot i of both arrays always describes the same device.
		/// </summary>
		private void RefreshCameraSizes() {
			// The arrays are allocated again whenever their length differs from the device count,
			// also when no devices were found. Otherwise later calls refill the same slots.
			if (! cameraSizesLoaded || cameraCropSizes.Length != camera.Devices.Length) {
				cameraCropSizes = new Size[camera.Devices.Length];
				cameraNames = new string[camera.Devices.Length];
				cameraSizesLoaded = true;
			}
			// Sizes and names are fetched again on every call, so the dialog shows the camera's
			// current preview size and not one cached from earlier.
			for (int i = 0; i < cameraCropSizes.Length; i++) {
				cameraCropSizes[i] = camera.getPreviewSize(camera.Devices[i]);
				cameraNames[i] = camera.getPreviewName(camera.Devices[i]);
			}
		}

        /// <summary>
        /// Shows the preferences dialog. Returns true only when the user confirms with OK, and only
        /// then are field values changed. Cancel leaves every field as it was.
        /// </summary>
        private bool ShowPreferences()
        {
			bool accepted = false;
			// The using block disposes the dialog after both the copy-in and the copy-back have
			// finished, including when OK was chosen.
			using(NormeLinPrefs ut = new NormeLinPrefs()) {
				ut.CaptureFolder = captureFolder;
                ut.SessionPrefix = sessionPrefix;
                ut.SessionName   = sessionName;
				ut.FilePrefix    = filePrefix;
				// Only in isBothMode is a minimum digit count set on the dialog, and it is set
				// before NumberDigits is assigned.
				if (isBothMode) {
					ut.SetMinimumNumberDigits(1);
				}
                ut.NumberDigits  = numberDigits;

				ut.ShowMask      = showMask;
				ut.ColorMask     = maskColor;

				ut.OverlayPreviousFrame = enableGhosting;

				ut.GridX         = gridColumns;
				ut.ShowGrid      = showGrid;
				ut.ColorGrid     = gridColor;
				ut.GridY         = gridRows;

				ut.ShowCrop      = showCrop;
				ut.ColorCrop     = cropColor;
				ut.SizeCrop      = aspectSize;

				ut.FlashWhite    = flashWhite;
				ut.FlashRed      = flashRed;
				ut.FlashGreen    = flashGreen;
				ut.FlashBlue     = flashBlue;
				ut.FlashColor    = alertColor;

				// The camera block runs only when a camera object exists and reports a connection.
				// Otherwise the size list gets a single fallback entry and the camera controls are
				// disabled.
				if(camera!=null && camera.IsConnected()) {
					
					ut.EnableCameraPreferences(true);
					ut.CameraName    = camera.GetCamera(camera.GetPendingIndex());

					// The arrays are refreshed just before they are read, so cameraCropSizes and
					// cameraNames have the same length here.
					this.RefreshCameraSizes();
					for (int i=0; i < cameraCropSizes.Length; i++) {
						// An empty size selects the second format, which takes only the camera
						// name and no dimensions.
						if (! cameraCropSizes[i].IsEmpty) {
							ut.AddSize(String.Format(StringDecoder.Decode("ᓤᒙᒕᒖᒠᓦᒣᒉᓤᒚᓦᒉᓡᒉᓤᒛᓦᑶᑳ"), cameraNames[i], cameraCropSizes[i].Width, cameraCropSizes[i].Height));
						} else {
							ut.AddSize(String.Format(StringDecoder.Decode("ᓤᒙᒕᒖᒠᓦᒣᒉᒾᓗᓔᓗᓘᓠᓗᑶᑳ"), cameraNames[i]));
						}
					}
				} else {
					ut.AddSize(StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗ"));
					ut.EnableCameraPreferences(false);
				}

				ut.FocalLengthMultiplier = focalLengthMultiplier;
				ut.UseLens1        = useLens1;
				ut.UseLens2        = useLens2;
				ut.Lens1Multiplier = lens1Multiplier;
				ut.Lens2Multiplier = lens2Multiplier;
				ut.ShowEquivalents = showEquivalents;

				ut.MoviePreviewOnByDefault = moviePreviewOnByDefault;
				ut.FrameLimit      = frameLimit;
				ut.FramesPerSecond = framesPerSecond;
				// The maximum is passed through its own setter after FrameLimit is assigned, so
				// the dialog holds both values before it is shown.
				ut.SetFrameLimitMaximum(frameLimitMaximum);

				ut.BeepBefore      = beepBefore;
				ut.BeepSeconds     = beepSeconds;

				ut.InitialSettingsSaveOnDisconnect = initialSettingsSaveOnDisconnect;
				ut.InitialSettingsRestoreOnConnect = initialSettingsRestoreOnConnect;

				ut.HotKeyRelease   = (int)releaseHotKey;
				ut.HotKeyPreview   = (int)previewHotKey;

				ut.AllowMultiProcess = allowMultiProcess;
				
				// The six sleep fields map to fields of the same name in this form. The same pairing
				// is reversed when the dialog's values are copied back.
				ut.sleepStartAbsolute = sleepStartAbsolute;
				ut.sleepEndAbsolute = sleepEndAbsolute;
				ut.sleepStartTimeOfDay = sleepStartTimeOfDay;
				ut.sleepEndTimeOfDay = sleepEndTimeOfDay;
				ut.sleepStartOffset = sleepStartOffset;
				ut.sleepEndOffset = sleepEndOffset;

				ut.InitList(locations);
				ut.SelectedLocation = selectedLocation;
				
				ut.EmailNotifyEnabled = emailNotifyEnabled;
				ut.EmailOnProgramStartup = emailOnProgramStartup;
				ut.EmailOnCameraShutdown = emailOnCameraShutdown;
				ut.EmailAtIntervals = emailAtIntervals;
				ut.EmailAtIntervalsCount = emailAtIntervalsCount;
				ut.EmailServer = emailServer;
                ut.EmailTo     = emailTo;
                ut.EmailFrom   = emailFrom;
                ut.EmailCc     = emailCc;
                ut.EmailBcc    = emailBcc;
                ut.EmailWhenTimelapseStops = emailWhenTimelapseStops;
                ut.EmailWhenSleepStartsStops = emailWhenSleepStarts;

				// Everything below runs only after OK. The fields are read back in roughly the
				// order they were loaded.
				if(ut.ShowDialog() == DialogResult.OK) {
					accepted = true;
					// The naming values are compared before they are overwritten. Any difference
					// in folder, session names, file prefix or digit count sets newSessionRequested.
					// The flag is never cleared here.
					if (captureFolder != ut.CaptureFolder ||
					    sessionPrefix != ut.SessionPrefix ||
					    sessionName != ut.SessionName ||
					    filePrefix != ut.FilePrefix ||
					    numberDigits != ut.NumberDigits
					   ) {
						newSessionRequested = true;
					}
					captureFolder = ut.CaptureFolder;
					sessionPrefix = ut.SessionPrefix;
					sessionName = ut.SessionName;
					filePrefix = ut.FilePrefix;
					numberDigits = ut.NumberDigits;

					showMask       = ut.ShowMask;
					maskColor      = ut.ColorMask;
					showGrid       = ut.ShowGrid;
					gridColor      = ut.ColorGrid;
					gridColumns    = ut.GridX;
					gridRows       = ut.GridY;
					showCrop       = ut.ShowCrop;
					cropColor      = ut.ColorCrop;
					aspectSize     = ut.SizeCrop;

					enableGhosting = ut.OverlayPreviousFrame;

					// Both panels are invalidated after the overlay, grid and crop values change
					// so they repaint with the new settings.
					framePanel.Invalidate();
					backgroundPanel.Invalidate();

					// The flash values are compared before assignment. bitmapDirty is set and
					// flashPanel repainted only when at least one of the four flags or the colour
					// actually changed.
					if (! flashWhite.Equals(ut.FlashWhite) ||
					    ! flashRed.Equals  (ut.FlashRed) ||
					    ! flashGreen.Equals(ut.FlashGreen) ||
					    ! flashBlue.Equals (ut.FlashBlue) ||
					    ! ut.FlashColor.Equals (alertColor)
					    ) {
						bitmapDirty = true;
						flashPanel.Invalidate();
					}
					flashWhite = ut.FlashWhite;
					flashRed   = ut.FlashRed;
					flashGreen = ut.FlashGreen;
					flashBlue  = ut.FlashBlue;
					alertColor = ut.FlashColor;

					focalLengthMultiplier = ut.FocalLengthMultiplier;
					useLens1              = ut.UseLens1;
					useLens2              = ut.UseLens2;
					lens1Multiplier       = ut.Lens1Multiplier;
					lens2Multiplier       = ut.Lens2Multiplier;
					showEquivalents       = ut.ShowEquivalents;
					// Labels are refreshed after the five preview values above are assigned, so
					// they show the new values.
					UpdateValueLabels();

					// A new frame limit is handled only when it differs from the current one. An
					// unchanged limit skips the reset and the confirmation prompt.
					if (ut.FrameLimit != frameLimit) {
						bool applyLimit;
						// With no camera, no pending auto-start, or a negative currentIndex, the
						// limit is applied at once. Only a camera with auto-start pending and a
						// non-negative currentIndex leads to the warning.
						if (camera == null || ! autoStartPending || currentIndex < 0) {
							applyLimit =  true;
						} else {
							applyLimit = false;
							if (autoStartPending) {
								// Cancel in this warning keeps the old frameLimit. The dialog's
								// other values are still applied below.
								if (MessageBox.Show(
									String.Concat(StringDecoder.Decode("ᒬᓑᓊᓗᓐᓒᓗᓐᒉᓝᓑᓎᒉᓏᓛᓊᓖᓎᒉᓕᓒᓖᓒᓝᒉᓠᓑᓒᓕᓎᒉᓝᓑᓎᒉᓕᓒᓟᓎᒉ"),
									              Environment.NewLine,
									              StringDecoder.Decode("ᓙᓛᓎᓟᓒᓎᓠᒉᓒᓜᒉᓛᓞᓗᓗᓒᓗᓐᒉᓠᓒᓕᓕᒉᓌᓕᓎᓊᓛᒉᓝᓑᓎᒉᓕᓒᓟᓎᒉᓙᓛᓎᓟᓒᓎᓠᒉᓒᓖᓊᓐᓎᓜᒨ"),
									              Environment.NewLine),
									productAttribute.Product, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
										== DialogResult.OK) {
									applyLimit =  true;
								}
							}
						}
						
						if (applyLimit) {
							frameLimit = ut.FrameLimit;
							// Without a camera, frameCount is simply set to the new limit. For
							// example, a limit changed to 200 makes frameCount 200.
							if(camera == null) {
								frameCount = frameLimit;
							} else {
								// autoStartPending is read before ResetFrames runs, so live mode
								// is re-enabled based on the state from before the reset.
								bool wasRunning = autoStartPending;
								ResetFrames();
								if (wasRunning) EnableLiveMode();
							}
						}
					}
					// The frame rate is passed through SetFrameRate every time OK is chosen,
					// whether or not it changed.
					this.SetFrameRate(ut.FramesPerSecond);
					moviePreviewOnByDefault = ut.MoviePreviewOnByDefault;
					beepBefore = ut.BeepBefore;
					beepSeconds = ut.BeepSeconds;
					initialSettingsRestoreOnConnect = ut.InitialSettingsRestoreOnConnect;
					initialSettingsSaveOnDisconnect = ut.InitialSettingsSaveOnDisconnect;
					// The hot keys are stored as ints in the dialog and cast back to Keys, as they
					// are in SaveSettings.
					releaseHotKey = (Keys)ut.HotKeyRelease;
					previewHotKey = (Keys)ut.HotKeyPreview;
					allowMultiProcess = ut.AllowMultiProcess;
					// Button captions show the key names only while hotKeyLabelsVisible is set.
					// Otherwise the new keys are stored without any caption change.
					if (hotKeyLabelsVisible) {
						clearButton.Text = String.Format(StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᒉᒯᓛᓊᓖᓎᒉᒑᓤᒙᓦᒒ"), releaseHotKey);
						nextButton.Text = String.Format(StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠᒉᒑᓤᒙᓦᒒ"), previewHotKey);
					}

					// WaitOne has no timeout, so this blocks until the mutex is free. The six
					// schedule values, the selected location and the list are all replaced before
					// it is released, so code holding the same mutex sees either the old set or
					// the new set.
					sleepMutex.WaitOne();// wait for it to be free
					sleepStartAbsolute = ut.sleepStartAbsolute;
					sleepEndAbsolute = ut.sleepEndAbsolute;
					sleepStartTimeOfDay = ut.sleepStartTimeOfDay;
					sleepEndTimeOfDay = ut.sleepEndTimeOfDay;
					sleepStartOffset = ut.sleepStartOffset;
					sleepEndOffset = ut.sleepEndOffset;
					selectedLocation = ut.SelectedLocation;
					// locations is replaced with whatever GetList returns, and that list is the
					// one SaveSettings later counts and writes.
					locations = ut.GetList();
					sleepMutex.ReleaseMutex();
					
					// Runs after the sleep values are in place and before the email settings are
					// copied back.
					SetSettingsInternally();

					emailNotifyEnabled = ut.EmailNotifyEnabled;
					emailOnProgramStartup = ut.EmailOnProgramStartup;
					emailOnCameraShutdown = ut.EmailOnCameraShutdown;
					emailAtIntervals = ut.EmailAtIntervals;
					emailAtIntervalsCount = ut.EmailAtIntervalsCount;
					emailServer = ut.EmailServer;
					emailTo     = ut.EmailTo;
					emailFrom   = ut.EmailFrom;
					emailCc     = ut.EmailCc;
					emailBcc    = ut.EmailBcc;
					emailWhenTimelapseStops = ut.EmailWhenTimelapseStops;
					emailWhenSleepStarts = ut.EmailWhenSleepStartsStops;
					// This line can only turn emailEnabled off, never on. true && false gives
					// false, and a false emailEnabled stays false whatever emailNotifyEnabled is.
					emailEnabled = emailEnabled && emailNotifyEnabled;
				}
			}// using
			// accepted is true only on the OK path. The caller can use it to decide whether to call
			// SaveSettings.
			return accepted;
		}
	}
}
