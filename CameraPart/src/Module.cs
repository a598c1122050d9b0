/*
 * Declares platform-invoke entry points into the camera SDK (Edsdk.dll), the C runtime and
 * Windows, and a set of static callbacks that pass device events on to the CameraController
 * singleton. Most SDK imports return a uint status and write their results through pointer
 * parameters, so callers must supply pinned or stack memory. Each setting family has the same
 * enumeration shape: a Reset that writes an enumeration reference, a Count query, a Next that
 * steps one value at a time, and a Release for the enumeration reference. The callbacks call
 * CameraController.GetInstance() on every event, so that instance must be reachable whenever the
 * SDK can still fire them.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

/// <summary>
/// The attribute removes the runtime's stack walk for the unmanaged-code permission on each call
/// through these imports, which also means callers get no such check.
/// </summary>
[SuppressUnmanagedCodeSecurity]
internal class Module
{
    #region Module Definitions
    /// <summary>
    /// The @ prefix lets the C# keyword new serve as the method name; it binds the C runtime's
    /// malloc. It returns raw unmanaged memory of size bytes that the garbage collector does not
    /// track, so each block must be freed with delete (free).
    /// </summary>
    [DllImport("Msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    public extern static unsafe void* @new(
        uint size
        );

    [DllImport("Msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    public extern static unsafe void delete(
        void* p
        );

    /// <summary>
    /// The Win32 MessageBeep plays the sound chosen by beep and returns nonzero on success.
    /// </summary>
    [DllImport("User32.dll", CallingConvention = CallingConvention.Winapi)]
    public extern static int MessageBeep(
        uint beep
        );

    /// <summary>
    /// Ends the SDK session opened by CDStartSDK; like the other SDK imports, it reports its
    /// outcome only through the returned status.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDFinishSDK();

    /// <summary>
    /// Releases a device enumeration reference once the devices have been read through
    /// CDEnumDeviceNext.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumDeviceRelease(
        uint inEnumRef
        );

    /// <summary>
    /// Fills a caller-owned DeviceInfo with the next device in the enumeration; that DeviceInfo is
    /// the shape CDOpenSource takes.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumDeviceNext(
        uint inEnumRef,
        DeviceInfo* outDeviceRef
        );

    /// <summary>
    /// Writes the number of devices in the enumeration into outDevCount, which a caller can use to
    /// bound its CDEnumDeviceNext loop.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetDeviceCount(
        uint inEnumRef, 
        uint* outDevCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumDeviceReset(
        uint inEnumRef, 
        uint* outEnumRef
        );

    /// <summary>
    /// Starts the SDK with the options struct passed by pointer; reserved is passed through
    /// unchanged.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDStartSDK(
        StartupOptions* relData, 
        uint reserved
        );

    /// <summary>
    /// Uses Cdecl to match the C runtime's caller-cleanup convention. It fills len bytes at b with
    /// the low byte of c and returns b, e.g. memset(p, 0, 16) zeroes 16 bytes.
    /// </summary>
    [DllImport("Msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    public extern static unsafe void* memset(
        void* b, 
        int c, 
        uint len
        );

    /// <summary>
    /// The Win32 SetThreadExecutionState takes a mask of flags and returns the previous state, or 0
    /// if the call failed.
    /// </summary>
    [DllImport("Kernel32.dll", CallingConvention = CallingConvention.Winapi)]
    public extern static uint SetThreadExecutionState(
        uint RequestedExecutionState
        );

    /// <summary>
    /// Takes a camera reference; calls are expected to pair with CDUnlockUI on the same reference.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDLockUI(
        uint inCameraRef
        );

    /// <summary>
    /// Opens the device described by a DeviceInfo from the enumeration and writes an opened-camera
    /// reference into outOpenCameraRef, the kind of reference CDCloseSource takes.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDOpenSource(
        DeviceInfo* inCameraRef,
        uint* outOpenCameraRef
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDCloseSource(
        uint inOpenCameraRef
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDUnlockUI(
        uint inCameraRef
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDExitReleaseControl(
        uint inObjRef
        );
    
    /// <summary>
    /// Removes an event callback registration identified by inPriRef; UnregisterCallback below is
    /// the only caller in this class.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDUnregisterEventCallbackFunction(
        uint inObjRef, 
        uint inPriRef
        );

    /// <summary>
    /// fLock is passed as a ushort flag that selects lock or unlock.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDAFLock(
        uint inObjRef, 
        ushort fLock
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetNumAvailableShot(
        uint inObjRef, 
        uint* outNumAvailableShot
        );

    /// <summary>
    /// Both the data size and the data buffer are passed by pointer, so the size variable must be
    /// set before the call and the buffer must be at least that large.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetDevicePropertyData(
        uint inObjRef, 
        uint inID, 
        uint* inoutDataSize, 
        void* inoutData,
        uint reserved
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetZoomPos(
        uint inObjRef, 
        uint* outZoomPos
        );

    /// <summary>
    /// The zoom position is a plain uint; CDGetMaximumZoomPos reports the upper bound and a
    /// threshold as two separate outputs.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDSetZoomPos(
        uint inObjRef, 
        uint inZoomPos
        );

    /// <summary>
    /// The layout of outData depends on inID, so the caller must size the buffer for the setting
    /// being read.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetRelCamSettingData(
        uint inObjRef, 
        uint inID, 
        uint* outDataSize, 
        void* outData
        );

    /// <summary>
    /// Steps a setting enumeration, writing one CameraSettingInfo per call into caller memory.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumRelCamSettingNext(
        uint inEnumRef, 
        CameraSettingInfo* outID
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumRelCamSettingReset(
        uint inEnumRef, 
        uint* outPosEnd
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetMaximumZoomPos(
        uint inObjRef, 
        uint* outMaxPos,
        uint* outThreshold
        );

    /// <summary>
    /// Shooting modes are passed as ushort codes, in the same form that CDEnumShootingModeNext and
    /// CDGetShootingMode return.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDSetShootingMode(
        uint inCameraRef, 
        ushort inShootingMode
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumShootingModeRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumShootingModeNext(
        uint inEnumRef, 
        ushort* outShootingMode
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetShootingModeCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumShootingModeReset(
        uint inObjRef, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetShootingMode(
        uint inCameraRef, 
        ushort* outShootingMode
        );

    /// <summary>
    /// Drive modes, like Tv, Av, exposure compensation, white balance and AF distance below, use
    /// the set, enumerate and get trio with a single ushort value.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDSetDriveMode(
        uint inObjRef, 
        ushort inDriveModeValue
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumDriveModeRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumDriveModeNext(
        uint inEnumRef, 
        ushort* outDriveMode
        );


    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetDriveModeCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumDriveModeReset(
        uint inObjRef, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetDriveMode(
        uint inObjRef, 
        ushort* outDriveMode
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDSetTvValue(
        uint inObjRef, 
        ushort inTvValue
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumTvValueRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumTvValueNext(
        uint inEnumRef, 
        ushort* outTvValue
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetTvValueCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumTvValueReset(
        uint inObjRef, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetTvValue(
        uint inObjRef, 
        ushort* outTvValue
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDSetAvValue(
        uint inObjRef, 
        ushort inAvValue
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumAvValueRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumAvValueNext(
        uint inEnumRef, 
        ushort* outAvValue
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetAvValueCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumAvValueReset(
        uint inObjRef, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetAvValue(
        uint inObjRef, 
        ushort* outAvValue
        );

    /// <summary>
    /// Writes inDataSize bytes from inData as the setting inID; the buffer must stay valid for the
    /// length of the call.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDSetRelCamSettingData(
        uint inObjRef, 
        uint inID, 
        uint inDataSize, 
        void* inData
        );

    /// <summary>
    /// Unlike the other Next calls, this one also takes the setting ID, and the size of outData
    /// follows from the size written by CDEnumRelCamSettingDataReset.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumRelCamSettingDataNext(
        uint inEnumRef, 
        uint inID, 
        void* outData
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetRelCamSettingDataCount(
        uint inEnumRef, 
        uint* outCount
        );

    /// <summary>
    /// Besides the enumeration reference, this Reset writes the per-item data size for inID,
    /// which the caller needs to allocate outData for each Next.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumRelCamSettingDataReset(
        uint inObjRef, 
        uint inID, 
        uint* outDataSize, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")] 
    public extern static uint CDSetExposureComp(
        uint inObjRef, 
        ushort inExposureComp
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumExposureCompRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumExposureCompNext(
        uint inEnumRef, 
        ushort* outExposureComp
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetExposureCompCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumExposureCompReset(
        uint inObjRef, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetExposureComp(
        uint inObjRef, 
        ushort* outExposureComp
        );

    /// <summary>
    /// A flash setting is a pair of ushort values, fire and emit, and CDGetFlashSetting returns
    /// both.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDSetFlashSetting(
        uint inObjRef, 
        ushort inFireSetting, 
        ushort inEmitSetting
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumFlashSettingRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumFlashSettingNext(
        uint inEnumRef, 
        ushort* outFlashSetting
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetFlashSettingCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumFlashSettingReset(
        uint inEnumRef, 
        uint* outPosEnd
        );

     [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetFlashSetting(
         uint inObjRef,
         ushort* outFireSetting, 
         ushort* outEmitSetting
         );

     [DllImport("Edsdk.dll")]
    public extern static uint CDSetWBSetting(
         uint inObjRef, 
         ushort inWBSetting
         );

     [DllImport("Edsdk.dll")]
    public extern static uint CDEnumWBSettingRelease(
         uint inEnumRef
         );

     [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumWBSettingNext(uint inEnumRef, 
         ushort* outWBSetting
         );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetWBSettingCount(uint inEnumRef, 
        uint* outCount
        );

     [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumWBSettingReset(uint inObjRef, 
         uint* outEnumRef
         );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetWBSetting(
        uint inObjRef, 
        ushort* outWBSetting
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDSetAFDistanceSetting(
        uint inObjRef, 
        ushort inAFDistance
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumAFDistanceSettingRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumAFDistanceSettingNext(
        uint inEnumRef, 
        ushort* outAFDistance
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetAFDistanceSettingCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumAFDistanceSettingReset(
        uint inObjRef, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetAFDistanceSetting(
        uint inObjRef, 
        ushort* outAFDistance
        );

    /// <summary>
    /// An image format attribute is a pair of ushort values, and both the enumeration and the
    /// getter return the pair together.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDSetImageFormatAttribute(
        uint inObjRef, 
        ushort inQuickReviewSet, 
        ushort inRawJpgSet
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumImageFormatAttributeRelease(
        uint inEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumImageFormatAttributeNext(
        uint inEnumRef, 
        ushort* outQuickReviewSet, 
        ushort* outRawJpgSet
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetImageFormatAttributeCount(
        uint inEnumRef, 
        uint* outCount
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDEnumImageFormatAttributeReset(
        uint inObjRef, 
        uint* outEnumRef
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetImageFormatAttribute(
        uint inObjRef, 
        ushort* outQuickReviewSet, 
        ushort* outRawJpgSet
        );

    /// <summary>
    /// The viewfinder calls take the object reference and a uint selector; CDTermViewfinder takes
    /// only the reference.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDSelectViewFinderCameraOutput(
        uint inObjRef, 
        uint inCameraOutput
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDActViewfinderAutoFunctions(
        uint inObjRef, 
        uint inAction
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDTermViewfinder(
        uint inObjRef
        );

    /// <summary>
    /// Selects the release data kind with a single ushort code.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDSelectReleaseDataKind(
        uint inObjRef, 
        ushort inDataKind
        ); 

    /// <summary>
    /// Registers the event callback for a source and writes its registration ID, the one
    /// CDUnregisterEventCallbackFunction takes.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDRegisterEventCallbackFunction(
        uint inObjRef,
        EventCallback inCallback,
        uint inContext,
        uint* outPriRef
        );

    /// <summary>
    /// Enters release control; the callback receives the release events until CDExitReleaseControl.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDEnterReleaseControl(
        uint inObjRef,
        EventCallback inCallback,
        uint inContext
        );

    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetReleaseControlFaculty(
        uint inObjRef,
        uint* outFaculty
        );

    /// <summary>
    /// Starts the viewfinder; frames of inFormat arrive through inCallback until CDTermViewfinder.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static uint CDStartViewfinder(
        uint inObjRef,
        uint inFormat,
        ViewfinderCallback inCallback,
        uint inContext
        );

    /// <summary>
    /// Releases the shutter and writes how many data items the shot produced.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDRelease(
        uint inObjRef,
        int inSync,
        ProgressCallback inCallback,
        uint inContext,
        uint inProgressOption,
        uint* outNumData
        );

    /// <summary>
    /// Fills outInfo for the next released item; with outData null nothing is transferred,
    /// otherwise DataSize bytes are copied into outData with progress reports.
    /// </summary>
    [DllImport("Edsdk.dll")]
    public extern static unsafe uint CDGetReleasedData(
        uint inObjRef,
        ProgressCallback inCallback,
        uint inContext,
        uint inProgressOption,
        CameraController.ImageData* outInfo,
        void* outData
        );

    [DllImport("Edsdk.dll")]
    public extern static uint CDEnumRelCamSettingDataRelease(
        uint inEnumRef
        );
    #endregion

    /// <summary>
    /// Forwards the event to CameraController.OnCameraEvent and returns its result.
    /// </summary>
    public static unsafe uint OnCameraEvent(uint eventId, void* data, uint size, uint context)
    {
        return CameraController.GetInstance().OnCameraEvent(eventId, data, size, context);
    }

    /// <summary>
    /// Reads the callback registration ID (CallbackId) of the ExposureData, where zero means nothing
    /// is registered. It calls the SDK only for a nonzero ID and then always clears
    /// the field, so a second call returns 0 without touching the SDK. For example, a stored 7
    /// unregisters ID 7 on objRef and returns that status cast to int.
    /// </summary>
    public static unsafe int UnregisterCallback(CameraController.ExposureData* callbackRef, uint objRef)
    {
        int result = 0;
        if (callbackRef->CallbackId != 0)
        {
            result = (int)CDUnregisterEventCallbackFunction(objRef, (uint)callbackRef->CallbackId);
        }
        callbackRef->CallbackId = 0;
        return result;
    }

    /// <summary>
    /// Passes the event to OnReleaseEvent and always returns 0, whatever that call does.
    /// </summary>
    public static unsafe uint OnReleaseEvent(uint eventId, void* data, uint size, uint context)
    {
        CameraController.GetInstance().OnReleaseEvent(eventId, data, size, context);
        return 0;
    }

    /// <summary>
    /// Hands each frame buffer to OnFrameReceived. The pointer is only passed on here, and this
    /// method always returns 0.
    /// </summary>
    public static unsafe uint OnViewfinderFrame(void* data, uint size, uint format, uint context)
    {
        CameraController.GetInstance().OnFrameReceived(data, size, format, context);
        return 0;
    }

    /// <summary>
    /// Passes the release progress and its status to NotifyProgress and returns its result,
    /// non-zero to cancel.
    /// </summary>
    public static uint OnReleaseProgress(uint progress, uint status, uint context)
    {
        return CameraController.GetInstance().NotifyProgress(progress, status, context);
    }

    /// <summary>
    /// Passes the download progress and its status to NotifyDownloadProgress and returns its
    /// result, non-zero to cancel.
    /// </summary>
    public static uint OnDownloadProgress(uint progress, uint status, uint context)
    {
        return CameraController.GetInstance().NotifyDownloadProgress(progress, status, context);
    }

    public unsafe delegate uint EventCallback(uint eventId, void* data, uint size, uint context);

    public unsafe delegate uint ViewfinderCallback(void* data, uint size, uint format, uint context);

    public delegate uint ProgressCallback(uint progress, uint status, uint context);

    // Kept in static fields so the collector does not free them while the SDK holds them.
    private static unsafe EventCallback cameraEventCallback = new EventCallback(OnCameraEvent);
    private static unsafe EventCallback releaseEventCallback = new EventCallback(OnReleaseEvent);
    private static unsafe ViewfinderCallback viewfinderFrameCallback = new ViewfinderCallback(OnViewfinderFrame);
    private static ProgressCallback releaseProgressCallback = new ProgressCallback(OnReleaseProgress);
    private static ProgressCallback downloadProgressCallback = new ProgressCallback(OnDownloadProgress);

    /// <summary>
    /// Starts the viewfinder in BMP format (1) with OnViewfinderFrame as the frame callback.
    /// </summary>
    public static unsafe int BeginViewfinder(CameraController.CameraHandleData* parameters, uint objRef)
    {
        parameters->Format = 1u;
        return (int)CDStartViewfinder(objRef, parameters->Format, viewfinderFrameCallback, parameters->Context);
    }

    /// <summary>
    /// Registers OnCameraEvent as the event callback and keeps its ID in the ExposureData, where
    /// UnregisterCallback finds it.
    /// </summary>
    public static unsafe int RegisterCallback(CameraController.ExposureData* callbackRef, uint objRef)
    {
        uint id = 0;
        int result = (int)CDRegisterEventCallbackFunction(objRef, cameraEventCallback, callbackRef->Context, &id);
        callbackRef->CallbackId = (int)id;
        return result;
    }

    /// <summary>
    /// Enters release control with OnReleaseEvent as the release event callback.
    /// </summary>
    public static uint EnterReleaseControl(uint objRef, uint context)
    {
        return CDEnterReleaseControl(objRef, releaseEventCallback, context);
    }

    /// <summary>
    /// Releases the shutter synchronously, reporting progress through OnReleaseProgress.
    /// </summary>
    public static unsafe uint Release(uint objRef, uint context, uint* numData)
    {
        return CDRelease(objRef, 1, releaseProgressCallback, context, 0u, numData);
    }

    /// <summary>
    /// Reads the next released item, reporting the transfer through OnDownloadProgress.
    /// </summary>
    public static unsafe uint GetReleasedData(uint objRef, uint context, CameraController.ImageData* info, void* data)
    {
        return CDGetReleasedData(objRef, downloadProgressCallback, context, 0u, info, data);
    }
}
