/*
 * Camera stand-in: a plain simulated camera that takes the place of the camera SDK library
 * (Edsdk.dll) so the camera library in CameraPart can run and be tested without a device.
 * It is not the SDK. It exports every CD* function Module.cs declares, plus MessageBeep and
 * SetThreadExecutionState, for a simulated camera:
 *  - a device list whose length comes from EDSDK_STUB_CAMERAS (default 1), each with a model name;
 *  - enumerations of setting codes, and current values that Set* changes and Get* returns;
 *  - live-view frames (320x240, 24-bit bottom-up BMP file image, changing from frame to frame)
 *    sent from a thread to the registered callback while the viewfinder runs;
 *  - a release that produces a JPEG picture (640x480, 72 dpi, made with libjpeg) and a 160x120
 *    BMP thumbnail when asked for, downloaded with progress callbacks; a non-zero callback result
 *    cancels;
 *  - with EDSDK_STUB_SHUTDOWN set to n > 0, an opened camera turns itself off n seconds later: it
 *    reports severity 3 (shutdown, the high half of the event id) from a thread to the registered
 *    event callback, then stops, and its calls fail with CD_INVALID_HANDLE from then on;
 *  - with EDSDK_STUB_FAIL set to n > 0, the n-th release after a camera opens fails with
 *    CD_CAMERA_ERROR.
 * Built by CameraPart/CameraPart.csproj with gcc into libEdsdk.so; CameraPart.dll.config maps
 * Edsdk.dll, User32.dll and Kernel32.dll to it.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <jpeglib.h>

typedef uint32_t u32;
typedef uint16_t u16;

#define CD_OK 0x00u
#define CD_NOT_SUPPORTED 0x07u
#define CD_INVALID_PARAMETER 0x60u
#define CD_INVALID_HANDLE 0x61u
#define CD_CAMERA_ERROR 0x80u
#define CD_CANCELLED 0xF3u
#define CD_DEVICE_NOT_FOUND 0xF5u
#define CD_NO_DATA 0xF6u

#define MAX_DEVICES 8
#define MAX_ENUMS 32
#define MAX_CODES 64
#define FRAME_W 320
#define FRAME_H 240
#define PICTURE_W 640
#define PICTURE_H 480
#define THUMB_W 160
#define THUMB_H 120

typedef u32 (*event_cb)(u32 event_id, void *data, u32 size, u32 context);
typedef u32 (*frame_cb)(void *data, u32 size, u32 format, u32 context);
typedef u32 (*progress_cb)(u32 progress, u32 status, u32 context);

/* Layouts agreed with CameraPart/src/CameraTypes.cs. */
typedef struct { u32 type; u32 reserved; char name[64]; char name_in_os[64]; char port_name[64]; } device_info;
typedef struct { u32 setting_id; u32 access; u32 reserved; } setting_info;
typedef struct { u32 data_kind; u32 format; u32 data_size; u32 width; u32 height; } image_info;

/* Setting code lists (raw codes as the C# code tables hold them). */
static const u16 shooting_codes[] = { 0, 1, 2, 3, 4 };
static const u16 drive_codes[] = { 0, 1, 2 };
static const u16 tv_codes[] = { 0x10, 0x18, 0x20, 0x28, 0x30, 0x38, 0x40, 0x48, 0x50, 0x58, 0x60, 0x68, 0x70, 0x78, 0x80, 0x88 };
static const u16 av_codes[] = { 0x20, 0x28, 0x30, 0x38, 0x40, 0x48, 0x50 };
static const u16 comp_codes[] = { 0x1A, 0x1B, 0x1C, 0x1D, 0x1E, 0x1F, 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26 };
static const u16 flash_codes[] = { 0, 1, 2 };
static const u16 wb_codes[] = { 0, 1, 2, 3, 4, 5, 6 };
static const u16 af_codes[] = { 0, 1, 2, 3 };
static const u16 format_groups[] = { 0, 0, 1, 2, 3, 4 };
static const u16 format_subs[] = { 3, 5, 3, 3, 2, 2 };
static const u16 iso_codes[] = { 0x00, 0x48, 0x50, 0x58, 0x60, 0x68 };
static const u16 metering_codes[] = { 0, 1, 2 };
static const u16 effect_codes[] = { 0, 1, 2, 3, 4, 5 };
static const u16 meter_mode_codes[] = { 0, 1, 2 };
static const u16 on_off_codes[] = { 0, 1 };

#define COUNT(a) ((u32)(sizeof(a) / sizeof((a)[0])))

typedef struct { u32 id; const u16 *codes; u32 count; } relcam_setting;
static const relcam_setting relcam_settings[] = {
	{ 0x0800000Cu, iso_codes, COUNT(iso_codes) },
	{ 0x08000010u, metering_codes, COUNT(metering_codes) },
	{ 0x08000B00u, effect_codes, COUNT(effect_codes) },
	{ 0x08000012u, comp_codes, COUNT(comp_codes) },
	{ 0x08000011u, meter_mode_codes, COUNT(meter_mode_codes) },
	{ 0x08000004u, on_off_codes, COUNT(on_off_codes) },
	{ 0x08000002u, on_off_codes, COUNT(on_off_codes) },
};
#define RELCAM_COUNT COUNT(relcam_settings)

typedef struct {
	int open;
	u16 shooting, drive, tv, av, comp, wb, af, format_group, format_sub, flash_fire, flash_emit;
	u32 relcam[RELCAM_COUNT];
	u32 zoom;
	u16 release_kind;
	int kind_selected;
	int release_control;
	event_cb release_cb;
	u32 release_ctx;
	event_cb event_cb_fn;
	u32 event_ctx;
	u32 event_id;
	u32 session;
	u32 shots;
	u32 releases;
	/* viewfinder */
	volatile int vf_running;
	pthread_t vf_thread;
	frame_cb vf_cb;
	u32 vf_ctx;
	u32 vf_frame;
	u32 vf_output;
	/* released data: up to two items (thumbnail, picture) */
	unsigned char *items[2];
	image_info item_info[2];
	int item_count;
} camera;

typedef struct { int used; u16 a[MAX_CODES]; u16 b[MAX_CODES]; u32 n; u32 pos; } enumeration;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static camera cameras[MAX_DEVICES];
static enumeration enums[MAX_ENUMS];
static int started;
static u32 next_event_id = 1;
static u32 sessions;
static u32 execution_state = 0x80000000u;

static int device_count(void)
{
	const char *text = getenv("EDSDK_STUB_CAMERAS");
	int n = text ? atoi(text) : 1;
	if (n < 0) n = 0;
	if (n > MAX_DEVICES) n = MAX_DEVICES;
	return n;
}

static int shutdown_seconds(void)
{
	const char *text = getenv("EDSDK_STUB_SHUTDOWN");
	return text ? atoi(text) : 0;
}

static int failing_release(void)
{
	const char *text = getenv("EDSDK_STUB_FAIL");
	return text ? atoi(text) : 0;
}

/* Source handles are 1 + device index. */
static camera *source(u32 handle)
{
	if (handle < 1 || handle > MAX_DEVICES || !cameras[handle - 1].open) return NULL;
	return &cameras[handle - 1];
}

static u32 enum_open(const u16 *a, const u16 *b, u32 n)
{
	for (u32 i = 0; i < MAX_ENUMS; i++) {
		if (!enums[i].used) {
			enums[i].used = 1;
			enums[i].n = n;
			enums[i].pos = 0;
			for (u32 k = 0; k < n && k < MAX_CODES; k++) {
				enums[i].a[k] = a ? a[k] : (u16)k;
				enums[i].b[k] = b ? b[k] : 0;
			}
			return 0x1000u + i;
		}
	}
	return 0;
}

static enumeration *enum_get(u32 handle)
{
	if (handle < 0x1000u || handle >= 0x1000u + MAX_ENUMS || !enums[handle - 0x1000u].used) return NULL;
	return &enums[handle - 0x1000u];
}

static int contains(const u16 *codes, u32 n, u16 v)
{
	for (u32 i = 0; i < n; i++) if (codes[i] == v) return 1;
	return 0;
}

static int relcam_index(u32 id)
{
	for (u32 i = 0; i < RELCAM_COUNT; i++) if (relcam_settings[i].id == id) return (int)i;
	return -1;
}

/* Writes a 24-bit bottom-up BMP file image of w x h into buf (54 + w*h*3 bytes, w*3 a multiple
 * of 4); the pattern moves with t. */
static void write_bmp(unsigned char *buf, int w, int h, u32 t)
{
	u32 pixels = (u32)(w * h * 3);
	u32 size = 54 + pixels;
	memset(buf, 0, 54);
	buf[0] = 'B'; buf[1] = 'M';
	memcpy(buf + 2, &size, 4);
	u32 offset = 54, info = 40, zero = 0;
	memcpy(buf + 10, &offset, 4);
	memcpy(buf + 14, &info, 4);
	int32_t width = w, height = h;
	memcpy(buf + 18, &width, 4);
	memcpy(buf + 22, &height, 4);
	u16 planes = 1, bits = 24;
	memcpy(buf + 26, &planes, 2);
	memcpy(buf + 28, &bits, 2);
	memcpy(buf + 30, &zero, 4);
	memcpy(buf + 34, &pixels, 4);
	unsigned char *p = buf + 54;
	for (int y = 0; y < h; y++) {
		for (int x = 0; x < w; x++) {
			*p++ = (unsigned char)(x * 255 / w + t * 4);
			*p++ = (unsigned char)(y * 255 / h + t * 2);
			*p++ = (unsigned char)(64 + ((x + y) & 0x7F) + t);
		}
	}
}

/* Encodes the same pattern as a 72 dpi JPEG file image into a malloc'd buffer (freed with free). */
static unsigned char *write_jpeg(int w, int h, u32 t, u32 *size)
{
	unsigned char *bmp = malloc(54 + (size_t)w * h * 3), *out = NULL;
	unsigned long len = 0;
	write_bmp(bmp, w, h, t);
	struct jpeg_compress_struct c;
	struct jpeg_error_mgr err;
	c.err = jpeg_std_error(&err);
	jpeg_create_compress(&c);
	jpeg_mem_dest(&c, &out, &len);
	c.image_width = (JDIMENSION)w;
	c.image_height = (JDIMENSION)h;
	c.input_components = 3;
	c.in_color_space = JCS_EXT_BGR;
	jpeg_set_defaults(&c);
	c.density_unit = 1;
	c.X_density = c.Y_density = 72;
	jpeg_start_compress(&c, TRUE);
	while (c.next_scanline < c.image_height) {
		JSAMPROW row = bmp + 54 + (size_t)(h - 1 - c.next_scanline) * w * 3;
		jpeg_write_scanlines(&c, &row, 1);
	}
	jpeg_finish_compress(&c);
	jpeg_destroy_compress(&c);
	free(bmp);
	*size = (u32)len;
	return out;
}

static void *viewfinder_thread(void *arg)
{
	camera *cam = (camera *)arg;
	u32 size = 54 + FRAME_W * FRAME_H * 3;
	unsigned char *frame = malloc(size);
	while (cam->vf_running) {
		write_bmp(frame, FRAME_W, FRAME_H, cam->vf_frame++);
		cam->vf_cb(frame, size, 1u, cam->vf_ctx);
		usleep(50000);
	}
	free(frame);
	return NULL;
}

static void stop_viewfinder(camera *cam)
{
	if (cam->vf_running) {
		cam->vf_running = 0;
		pthread_join(cam->vf_thread, NULL);
	}
}

static void drop_items(camera *cam)
{
	for (int i = 0; i < cam->item_count; i++) free(cam->items[i]);
	cam->item_count = 0;
}

/* Turns the camera off unless it was closed or opened again meanwhile. */
static void *shutdown_thread(void *arg)
{
	camera *cam = (camera *)arg;
	u32 session = cam->session;
	event_cb cb = NULL;
	u32 context = 0;
	sleep((unsigned)shutdown_seconds());
	pthread_mutex_lock(&lock);
	int current = cam->open && cam->session == session;
	if (current) {
		cb = cam->event_cb_fn;
		context = cam->event_ctx;
	}
	pthread_mutex_unlock(&lock);
	if (!current) return NULL;
	/* the shutdown is reported before the calls fail */
	if (cb) cb(0x00030000u, NULL, 0u, context);
	pthread_mutex_lock(&lock);
	current = cam->open && cam->session == session;
	if (current) {
		drop_items(cam);
		cam->open = 0;
	}
	pthread_mutex_unlock(&lock);
	if (current) stop_viewfinder(cam);
	return NULL;
}

/* ---- SDK session and devices ---- */

u32 CDStartSDK(void *version, u32 reserved)
{
	pthread_mutex_lock(&lock);
	started = 1;
	pthread_mutex_unlock(&lock);
	return CD_OK;
}

u32 CDFinishSDK(void)
{
	for (int i = 0; i < MAX_DEVICES; i++) {
		stop_viewfinder(&cameras[i]);
		pthread_mutex_lock(&lock);
		drop_items(&cameras[i]);
		cameras[i].open = 0;
		pthread_mutex_unlock(&lock);
	}
	pthread_mutex_lock(&lock);
	started = 0;
	pthread_mutex_unlock(&lock);
	return CD_OK;
}

u32 CDEnumDeviceReset(u32 kind, u32 *out_enum)
{
	pthread_mutex_lock(&lock);
	u32 handle = started ? enum_open(NULL, NULL, (u32)device_count()) : 0;
	pthread_mutex_unlock(&lock);
	if (!handle) return CD_INVALID_HANDLE;
	*out_enum = handle;
	return CD_OK;
}

u32 CDGetDeviceCount(u32 enum_ref, u32 *out_count)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	*out_count = e->n;
	return CD_OK;
}

u32 CDEnumDeviceNext(u32 enum_ref, device_info *out)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	if (e->pos >= e->n) return CD_NO_DATA;
	u32 index = e->pos++;
	memset(out, 0, sizeof(*out));
	out->type = 1;
	snprintf(out->name, sizeof(out->name), "Stand-in Camera %u", index + 1);
	snprintf(out->name_in_os, sizeof(out->name_in_os), "standin%u", index);
	snprintf(out->port_name, sizeof(out->port_name), "USB%u", index + 1);
	return CD_OK;
}

u32 CDEnumDeviceRelease(u32 enum_ref)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	e->used = 0;
	return CD_OK;
}

u32 CDOpenSource(device_info *device, u32 *out_source)
{
	unsigned index;
	if (!device || sscanf(device->name_in_os, "standin%u", &index) != 1 || (int)index >= device_count())
		return CD_DEVICE_NOT_FOUND;
	pthread_mutex_lock(&lock);
	camera *cam = &cameras[index];
	memset(cam, 0, sizeof(*cam));
	cam->open = 1;
	cam->shooting = 0; cam->drive = 0; cam->tv = 0x58; cam->av = 0x38; cam->comp = 0x20;
	cam->wb = 0; cam->af = 0; cam->format_group = 0; cam->format_sub = 5;
	for (u32 i = 0; i < RELCAM_COUNT; i++) cam->relcam[i] = relcam_settings[i].codes[0];
	cam->relcam[0] = 0x50;
	cam->shots = 999;
	cam->session = ++sessions;
	pthread_mutex_unlock(&lock);
	pthread_t thread;
	if (shutdown_seconds() > 0 && pthread_create(&thread, NULL, shutdown_thread, cam) == 0)
		pthread_detach(thread);
	*out_source = index + 1;
	return CD_OK;
}

u32 CDCloseSource(u32 src)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	stop_viewfinder(cam);
	pthread_mutex_lock(&lock);
	drop_items(cam);
	cam->open = 0;
	pthread_mutex_unlock(&lock);
	return CD_OK;
}

u32 CDLockUI(u32 src) { return source(src) ? CD_OK : CD_INVALID_HANDLE; }
u32 CDUnlockUI(u32 src) { return source(src) ? CD_OK : CD_INVALID_HANDLE; }

u32 CDGetDevicePropertyData(u32 src, u32 id, u32 *size, void *data, u32 reserved)
{
	camera *cam = source(src);
	char text[64];
	if (!cam) return CD_INVALID_HANDLE;
	switch (id) {
	case 0x02u: snprintf(text, sizeof(text), "Stand-in Camera %u", src); break;
	case 0x03u: snprintf(text, sizeof(text), "SI%08u", src); break;
	case 0x0Cu: snprintf(text, sizeof(text), "%s", ""); break;
	case 0x0Eu: snprintf(text, sizeof(text), "1.0.0"); break;
	default: return CD_NOT_SUPPORTED;
	}
	u32 n = (u32)strlen(text) + 1;
	if (*size < n) return CD_INVALID_PARAMETER;
	memcpy(data, text, n);
	*size = n;
	return CD_OK;
}

/* ---- events and release control ---- */

u32 CDRegisterEventCallbackFunction(u32 src, event_cb cb, u32 context, u32 *out_id)
{
	camera *cam = source(src);
	if (!cam || !cb) return CD_INVALID_HANDLE;
	pthread_mutex_lock(&lock);
	cam->event_cb_fn = cb;
	cam->event_ctx = context;
	cam->event_id = next_event_id++;
	*out_id = cam->event_id;
	pthread_mutex_unlock(&lock);
	return CD_OK;
}

u32 CDUnregisterEventCallbackFunction(u32 src, u32 id)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (id == 0 || id != cam->event_id) return CD_INVALID_PARAMETER;
	cam->event_cb_fn = NULL;
	cam->event_id = 0;
	return CD_OK;
}

u32 CDEnterReleaseControl(u32 src, event_cb cb, u32 context)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	cam->release_control = 1;
	cam->release_cb = cb;
	cam->release_ctx = context;
	return CD_OK;
}

u32 CDExitReleaseControl(u32 src)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	cam->release_control = 0;
	cam->release_cb = NULL;
	return CD_OK;
}

/* Capability bits: remote release, zoom, set parameters, viewfinder, stop viewfinder before
 * release, AF lock. */
u32 CDGetReleaseControlFaculty(u32 src, u32 *out)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	*out = cam->release_control ? (0x40000000u | 0x01u | 0x02u | 0x04u | 0x08u | 0x10u) : 0u;
	return CD_OK;
}

u32 CDGetNumAvailableShot(u32 src, u32 *out)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	*out = cam->shots;
	return CD_OK;
}

u32 CDAFLock(u32 src, u16 lock_flag)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	return cam->release_control ? CD_OK : CD_NOT_SUPPORTED;
}

u32 CDSelectReleaseDataKind(u32 src, u16 kind)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (kind & ~0x0Fu) return CD_INVALID_PARAMETER;
	cam->release_kind = kind;
	cam->kind_selected = 1;
	return CD_OK;
}

static u32 report(progress_cb cb, u32 progress, u32 context)
{
	return cb ? cb(progress, 0u, context) : 0u;
}

/* Takes a picture. Items for the PC: a thumbnail (kind bit 1) and the picture (bit 2); until a
 * kind is selected the picture goes to the PC. */
u32 CDRelease(u32 src, int sync, progress_cb cb, u32 context, u32 option, u32 *out_count)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (!cam->release_control) return CD_NOT_SUPPORTED;
	if ((int)++cam->releases == failing_release()) return CD_CAMERA_ERROR;
	for (u32 p = 0; p <= 100; p += 25) {
		if (report(cb, p, context) != 0u) return CD_CANCELLED;
		usleep(10000);
	}
	u16 kind = cam->kind_selected ? cam->release_kind : 2u;
	pthread_mutex_lock(&lock);
	drop_items(cam);
	u32 t = cam->shots;
	if (kind & 1u) {
		u32 size = 54 + THUMB_W * THUMB_H * 3;
		cam->items[cam->item_count] = malloc(size);
		write_bmp(cam->items[cam->item_count], THUMB_W, THUMB_H, t);
		cam->item_info[cam->item_count] = (image_info){ 1u, 1u, size, THUMB_W, THUMB_H };
		cam->item_count++;
	}
	if (kind & 2u) {
		u32 size;
		cam->items[cam->item_count] = write_jpeg(PICTURE_W, PICTURE_H, t, &size);
		cam->item_info[cam->item_count] = (image_info){ 2u, 1u, size, PICTURE_W, PICTURE_H };
		cam->item_count++;
	}
	if (cam->shots > 0) cam->shots--;
	*out_count = (u32)cam->item_count;
	pthread_mutex_unlock(&lock);
	return CD_OK;
}

/* With data NULL only describes the next item; otherwise copies it in ten steps with progress
 * reports and removes it. */
u32 CDGetReleasedData(u32 src, progress_cb cb, u32 context, u32 option, image_info *info, void *data)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (cam->item_count == 0) return CD_NO_DATA;
	*info = cam->item_info[0];
	if (!data) return CD_OK;
	u32 size = info->data_size, step = size / 10 + 1;
	for (u32 done = 0; done < size; done += step) {
		u32 n = size - done < step ? size - done : step;
		if (report(cb, done * 100u / size, context) != 0u) {
			pthread_mutex_lock(&lock);
			drop_items(cam);
			pthread_mutex_unlock(&lock);
			return CD_CANCELLED;
		}
		/* a camera turned off meanwhile has dropped the item */
		pthread_mutex_lock(&lock);
		int gone = !cam->open || cam->item_count == 0;
		if (!gone) memcpy((unsigned char *)data + done, cam->items[0] + done, n);
		pthread_mutex_unlock(&lock);
		if (gone) return CD_INVALID_HANDLE;
		usleep(5000);
	}
	report(cb, 100u, context);
	pthread_mutex_lock(&lock);
	if (cam->item_count == 0) {
		pthread_mutex_unlock(&lock);
		return CD_INVALID_HANDLE;
	}
	free(cam->items[0]);
	for (int i = 1; i < cam->item_count; i++) {
		cam->items[i - 1] = cam->items[i];
		cam->item_info[i - 1] = cam->item_info[i];
	}
	cam->item_count--;
	pthread_mutex_unlock(&lock);
	return CD_OK;
}

/* ---- viewfinder ---- */

u32 CDStartViewfinder(u32 src, u32 format, frame_cb cb, u32 context)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (format != 1u || !cb) return CD_INVALID_PARAMETER;
	if (!cam->release_control) return CD_NOT_SUPPORTED;
	stop_viewfinder(cam);
	cam->vf_cb = cb;
	cam->vf_ctx = context;
	cam->vf_running = 1;
	if (pthread_create(&cam->vf_thread, NULL, viewfinder_thread, cam) != 0) {
		cam->vf_running = 0;
		return CD_NOT_SUPPORTED;
	}
	return CD_OK;
}

u32 CDTermViewfinder(u32 src)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	stop_viewfinder(cam);
	return CD_OK;
}

u32 CDSelectViewFinderCameraOutput(u32 src, u32 output)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (output > 2u) return CD_INVALID_PARAMETER;
	cam->vf_output = output;
	return CD_OK;
}

u32 CDActViewfinderAutoFunctions(u32 src, u32 action)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	return cam->vf_running ? CD_OK : CD_NOT_SUPPORTED;
}

/* ---- zoom ---- */

u32 CDGetMaximumZoomPos(u32 src, u32 *max, u32 *threshold)
{
	if (!source(src)) return CD_INVALID_HANDLE;
	*max = 10u;
	*threshold = 6u;
	return CD_OK;
}

u32 CDGetZoomPos(u32 src, u32 *pos)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	*pos = cam->zoom;
	return CD_OK;
}

u32 CDSetZoomPos(u32 src, u32 pos)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (pos > 10u) return CD_INVALID_PARAMETER;
	cam->zoom = pos;
	return CD_OK;
}

/* ---- single-value setting families ---- */

#define FAMILY(Name, field, codes) \
u32 CDSet##Name(u32 src, u16 value) \
{ \
	camera *cam = source(src); \
	if (!cam) return CD_INVALID_HANDLE; \
	if (!contains(codes, COUNT(codes), value)) return CD_INVALID_PARAMETER; \
	cam->field = value; \
	return CD_OK; \
} \
u32 CDGet##Name(u32 src, u16 *value) \
{ \
	camera *cam = source(src); \
	if (!cam) return CD_INVALID_HANDLE; \
	*value = cam->field; \
	return CD_OK; \
} \
u32 CDEnum##Name##Reset(u32 src, u32 *out_enum) \
{ \
	if (!source(src)) return CD_INVALID_HANDLE; \
	pthread_mutex_lock(&lock); \
	*out_enum = enum_open(codes, NULL, COUNT(codes)); \
	pthread_mutex_unlock(&lock); \
	return *out_enum ? CD_OK : CD_INVALID_HANDLE; \
} \
u32 CDGet##Name##Count(u32 enum_ref, u32 *count) \
{ \
	enumeration *e = enum_get(enum_ref); \
	if (!e) return CD_INVALID_HANDLE; \
	*count = e->n; \
	return CD_OK; \
} \
u32 CDEnum##Name##Next(u32 enum_ref, u16 *value) \
{ \
	enumeration *e = enum_get(enum_ref); \
	if (!e) return CD_INVALID_HANDLE; \
	if (e->pos >= e->n) return CD_NO_DATA; \
	*value = e->a[e->pos++]; \
	return CD_OK; \
} \
u32 CDEnum##Name##Release(u32 enum_ref) \
{ \
	enumeration *e = enum_get(enum_ref); \
	if (!e) return CD_INVALID_HANDLE; \
	e->used = 0; \
	return CD_OK; \
}

FAMILY(ShootingMode, shooting, shooting_codes)
FAMILY(DriveMode, drive, drive_codes)
FAMILY(TvValue, tv, tv_codes)
FAMILY(AvValue, av, av_codes)
FAMILY(ExposureComp, comp, comp_codes)
FAMILY(WBSetting, wb, wb_codes)
FAMILY(AFDistanceSetting, af, af_codes)

/* Generic Count/Next/Release for the pair-valued families below. */
static u32 enum_count(u32 enum_ref, u32 *count)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	*count = e->n;
	return CD_OK;
}

static u32 enum_release(u32 enum_ref)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	e->used = 0;
	return CD_OK;
}

static u32 enum_reset(u32 src, const u16 *a, const u16 *b, u32 n, u32 *out_enum)
{
	if (!source(src)) return CD_INVALID_HANDLE;
	pthread_mutex_lock(&lock);
	*out_enum = enum_open(a, b, n);
	pthread_mutex_unlock(&lock);
	return *out_enum ? CD_OK : CD_INVALID_HANDLE;
}

/* Flash: fire setting and emit flag. */
u32 CDSetFlashSetting(u32 src, u16 fire, u16 emit)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	if (!contains(flash_codes, COUNT(flash_codes), fire) || emit > 1u) return CD_INVALID_PARAMETER;
	cam->flash_fire = fire;
	cam->flash_emit = emit;
	return CD_OK;
}

u32 CDGetFlashSetting(u32 src, u16 *fire, u16 *emit)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	*fire = cam->flash_fire;
	*emit = cam->flash_emit;
	return CD_OK;
}

u32 CDEnumFlashSettingReset(u32 src, u32 *out_enum) { return enum_reset(src, flash_codes, NULL, COUNT(flash_codes), out_enum); }
u32 CDGetFlashSettingCount(u32 enum_ref, u32 *count) { return enum_count(enum_ref, count); }
u32 CDEnumFlashSettingRelease(u32 enum_ref) { return enum_release(enum_ref); }

u32 CDEnumFlashSettingNext(u32 enum_ref, u16 *value)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	if (e->pos >= e->n) return CD_NO_DATA;
	*value = e->a[e->pos++];
	return CD_OK;
}

/* Image format: (size group, quality sub) pairs. */
u32 CDSetImageFormatAttribute(u32 src, u16 group, u16 sub)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	for (u32 i = 0; i < COUNT(format_groups); i++) {
		if (format_groups[i] == group && format_subs[i] == sub) {
			cam->format_group = group;
			cam->format_sub = sub;
			return CD_OK;
		}
	}
	return CD_INVALID_PARAMETER;
}

u32 CDGetImageFormatAttribute(u32 src, u16 *group, u16 *sub)
{
	camera *cam = source(src);
	if (!cam) return CD_INVALID_HANDLE;
	*group = cam->format_group;
	*sub = cam->format_sub;
	return CD_OK;
}

u32 CDEnumImageFormatAttributeReset(u32 src, u32 *out_enum) { return enum_reset(src, format_groups, format_subs, COUNT(format_groups), out_enum); }
u32 CDGetImageFormatAttributeCount(u32 enum_ref, u32 *count) { return enum_count(enum_ref, count); }
u32 CDEnumImageFormatAttributeRelease(u32 enum_ref) { return enum_release(enum_ref); }

u32 CDEnumImageFormatAttributeNext(u32 enum_ref, u16 *group, u16 *sub)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	if (e->pos >= e->n) return CD_NO_DATA;
	*group = e->a[e->pos];
	*sub = e->b[e->pos];
	e->pos++;
	return CD_OK;
}

/* ---- relcam settings (ID + value) ---- */

u32 CDGetRelCamSettingData(u32 src, u32 id, u32 *size, void *data)
{
	camera *cam = source(src);
	int i = relcam_index(id);
	if (!cam) return CD_INVALID_HANDLE;
	if (i < 0) return CD_NOT_SUPPORTED;
	u32 n = *size < 4u ? *size : 4u;
	memcpy(data, &cam->relcam[i], n);
	*size = n;
	return CD_OK;
}

u32 CDSetRelCamSettingData(u32 src, u32 id, u32 size, void *data)
{
	camera *cam = source(src);
	int i = relcam_index(id);
	u32 value = 0;
	if (!cam) return CD_INVALID_HANDLE;
	if (i < 0) return CD_NOT_SUPPORTED;
	memcpy(&value, data, size < 4u ? size : 4u);
	if (value > 0xFFFFu || !contains(relcam_settings[i].codes, relcam_settings[i].count, (u16)value)) return CD_INVALID_PARAMETER;
	cam->relcam[i] = value;
	return CD_OK;
}

u32 CDEnumRelCamSettingReset(u32 src, u32 *out_enum)
{
	u16 ids[RELCAM_COUNT];
	for (u32 i = 0; i < RELCAM_COUNT; i++) ids[i] = (u16)i;
	return enum_reset(src, ids, NULL, RELCAM_COUNT, out_enum);
}

u32 CDEnumRelCamSettingNext(u32 enum_ref, setting_info *out)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	if (e->pos >= e->n) return CD_NO_DATA;
	out->setting_id = relcam_settings[e->a[e->pos++]].id;
	out->access = 3u;
	out->reserved = 0u;
	return CD_OK;
}

/* Writes the per-item data size (4 bytes) and the enumeration handle. */
u32 CDEnumRelCamSettingDataReset(u32 src, u32 id, u32 *out_size, u32 *out_enum)
{
	int i = relcam_index(id);
	if (!source(src)) return CD_INVALID_HANDLE;
	if (i < 0) return CD_NOT_SUPPORTED;
	*out_size = 4u;
	return enum_reset(src, relcam_settings[i].codes, NULL, relcam_settings[i].count, out_enum);
}

u32 CDGetRelCamSettingDataCount(u32 enum_ref, u32 *count) { return enum_count(enum_ref, count); }
u32 CDEnumRelCamSettingDataRelease(u32 enum_ref) { return enum_release(enum_ref); }

u32 CDEnumRelCamSettingDataNext(u32 enum_ref, u32 id, void *out)
{
	enumeration *e = enum_get(enum_ref);
	if (!e) return CD_INVALID_HANDLE;
	if (e->pos >= e->n) return CD_NO_DATA;
	u32 value = e->a[e->pos++];
	memcpy(out, &value, 4);
	return CD_OK;
}

/* ---- Windows functions the camera library imports ---- */

int32_t MessageBeep(u32 type) { return 1; }

u32 SetThreadExecutionState(u32 state)
{
	u32 previous = execution_state;
	execution_state = state;
	return previous;
}
