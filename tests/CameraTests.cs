/*
 * The camera library's jobs through CameraController on the camera stand-in (stubs/camera):
 * connect a device by index, set a setting by index, live view, take or cancel a picture, and
 * disconnect and close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Tests that drive CameraController directly against the camera library, without the main window.
/// Each test sets the device count first, then opens its own controller, and Dispose closes
/// whatever controller is left.
/// </summary>
public class CameraTests : IDisposable
{
	/// <summary>
	/// The library reads this when a controller is made, so it must be set before the constructor
	/// runs. Dispose clears it so a later test does not inherit the count.
	/// </summary>
	const string CameraCountVariable = "EDSDK_STUB_CAMERAS";
	readonly Form owner = new Form();
	CameraController camera;

	public CameraTests()
	{
		// OpenCamera is handed this form, so its window handle is created here and checked to be
		// real before any test runs.
		owner.CreateControl();
		Assert.NotEqual(IntPtr.Zero, owner.Handle);
	}

	public void Dispose()
	{
		// A test that closes the controller itself sets the field to null, so Close is not run a
		// second time here.
		if (camera != null)
		{
			camera.Close();
		}
		owner.Dispose();
		Environment.SetEnvironmentVariable(CameraCountVariable, null);
	}

	/// <summary>
	/// Sets the count, makes the controller and picks the device before OpenCamera, which returns 0
	/// on success; for example, Open(2, 1) opens the second of two devices.
	/// </summary>
	void Open(int cameras, int index)
	{
		Environment.SetEnvironmentVariable(CameraCountVariable, cameras.ToString());
		camera = new CameraController();
		camera.SetPendingIndex(index);
		Assert.Equal(0, camera.OpenCamera(owner, null, null, () => { }, null, null, null));
	}

	static string TempFile()
	{
		return Path.Combine(Path.GetTempPath(), "camera-" + Guid.NewGuid().ToString("N") + ".bmp");
	}

	[Fact]
	public void OpensTheDeviceChosenByIndexAndReadsItsName()
	{
		Open(2, 1);
		Assert.Equal(2, camera.GetDeviceCount());
		Assert.True(camera.IsConnected());
		Assert.Equal("Stand-in Camera 2", camera.GetCamera(camera.GetPendingIndex()));
	}

	[Fact]
	public void OpenFailsWhenNoDeviceIsFound()
	{
		Environment.SetEnvironmentVariable(CameraCountVariable, "0");
		camera = new CameraController();
		Assert.Equal(0, camera.GetDeviceCount());
		// With a count of 0 the device count reads 0, OpenCamera returns -1 and the controller
		// stays disconnected.
		Assert.Equal(-1, camera.OpenCamera(owner, null, null, null, null, null, null));
		Assert.False(camera.IsConnected());
	}

	[Fact]
	public void SetsAListEntryByIndexAndTheCameraReportsIt()
	{
		Open(1, 0);
		// At least three entries are needed so that index 2 exists.
		Assert.True(camera.GetTvCount() > 2);
		Assert.True(camera.TrySetTvAt(2));
		// The value is read back from the camera after the refresh, and its name must map back to
		// index 2.
		camera.RefreshAllProperties();
		Assert.Equal(2, camera.IndexOfTvName(camera.GetName(camera.GetTvValue())));
	}

	[Fact]
	public void LiveViewDrawsAFrameWithHistogramBrightness()
	{
		Open(1, 0);
		camera.SetHistogramEnabled(true);
		Assert.Equal(0, camera.StartViewfinder());
		// Frames arrive asynchronously, so this pumps messages and sleeps for up to 200 × 10 ms,
		// about two seconds, until a positive brightness shows a frame was handled.
		for (int i = 0; i < 200 && !(camera.GetAverageBrightness() > 0); i++)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		Assert.True(camera.GetAverageBrightness() > 0);
		using (Bitmap target = new Bitmap(320, 240))
		using (Graphics graphics = Graphics.FromImage(target))
		{
			Assert.True(camera.DrawLiveImage(graphics, 0, 0, 320, 240));
			// A new Bitmap starts with every pixel at ARGB 0, so a nonzero centre pixel means
			// something was drawn there.
			Assert.NotEqual(0, target.GetPixel(160, 120).ToArgb());
		}
		// the histogram curves stand on the bottom of the height they are given
		using (Bitmap target = new Bitmap(256, 60))
		using (Graphics graphics = Graphics.FromImage(target))
		{
			Assert.True(camera.DrawHistogramOverlay(graphics, 0, 0, 256, 60));
			int white = 0;
			for (int x = 0; x < 256; x++)
			{
				// Only the bottom row, y = 59 of the 60-pixel height, is counted, so at least one
				// white pixel must touch it.
				white += target.GetPixel(x, 59).ToArgb() == Color.White.ToArgb() ? 1 : 0;
			}
			Assert.True(white > 0);
		}
		Assert.Equal(0, camera.StopViewfinder());
	}

	[Fact]
	public unsafe void LiveViewTakesFramesOfAnotherSize()
	{
		Open(1, 0);
		camera.SetHistogramEnabled(true);
		foreach (Size size in new[] { new Size(160, 120), new Size(320, 240), new Size(200, 100) })
		{
			// a 24-bit bottom-up BMP file image, as the camera hands a frame on
			byte[] frame = new byte[54 + size.Width * size.Height * 3];
			// 54 is the 14-byte file header plus the 40-byte info header. Width and height go at
			// 0x12 and 0x16. Each row is 160×3=480, 320×3=960 or 200×3=600 bytes, all multiples of
			// 4, so the rows need no padding.
			BitConverter.GetBytes(54).CopyTo(frame, 0x0A);
			BitConverter.GetBytes(40).CopyTo(frame, 0x0E);
			BitConverter.GetBytes(size.Width).CopyTo(frame, 0x12);
			BitConverter.GetBytes(size.Height).CopyTo(frame, 0x16);
			for (int i = 54; i < frame.Length; i++)
			{
				frame[i] = 100;
			}
			fixed (byte* data = frame)
			{
				// fixed pins the array, so the pointer stays valid for the whole call.
				Assert.Equal(0u, camera.OnFrameReceived(data, (uint)frame.Length, 1u, 0u));
			}
		}
	}

	[Fact]
	public void TakesAPictureIntoAnImageFile()
	{
		Open(1, 0);
		string path = TempFile();
		Assert.Equal(0, camera.TakePicture(path));
		// TakePicture returns only after the capture ends, so the busy flag must already be clear.
		Assert.False(camera.IsTakingPicture());
		using (Image image = Image.FromFile(path))
		{
			Assert.Equal(new Size(640, 480), image.Size);
		}
		File.Delete(path);
	}

	[Fact]
	public void StopCaptureCancelsThePictureInProgress()
	{
		Open(1, 0);
		string path = TempFile();
		int result = 0;
		// TakePicture blocks, so it runs on its own thread. The loop waits until the capture has
		// begun, or the thread has ended, so that StopCapture meets a picture in progress.
		Thread shot = new Thread(() => result = camera.TakePicture(path));
		shot.Start();
		while (!camera.IsTakingPicture() && shot.IsAlive)
		{
			Thread.Sleep(1);
		}
		camera.StopCapture(-1);
		shot.Join();
		Assert.NotEqual(0, result);
		Assert.False(File.Exists(path));
	}

	[Fact]
	public void DisconnectAndCloseEndTheThreads()
	{
		Open(1, 0);
		Assert.Equal(0, camera.StartViewfinder());
		camera.Disconnect();
		Assert.False(camera.IsConnected());
		Assert.False(camera.IsLiveViewRunning());
		camera.Close();
		foreach (string name in new[] { "commandThread", "eventThread" })
		{
			// Both thread fields are private and are reached by reflection; after Close neither
			// thread may still be running.
			Thread thread = (Thread)typeof(CameraController).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(camera);
			Assert.False(thread.IsAlive);
		}
		// Already closed, so it is nulled to keep Dispose from closing it again.
		camera = null;
	}
}
