// The extern "C" entry points that the C# bindings (Proto.*) call, one macro per field kind.
// N is the record path with '_' for '.', as protoc flattens nested types (C2SActivity_BoatArrow).
// Handles are untyped: each entry point takes the record type its name says.
// Pointers from a nested get_, add_ or indexed get_ belong to the parent record.
#include <cstdint>
#include <string>

#define PTR(N) ((Proto::N *)o)
#define EXPORT extern "C" __attribute__((visibility("default")))

// LPWStr strings arrive as NUL-terminated UTF-16 (2 bytes a unit, not wchar_t) and are stored as UTF-8.
static std::string utf8(const char16_t *s)
{
	std::string r;
	for (; s && *s; s++) {
		uint32_t c = *s;
		if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
		else if (c >= 0xD800 && c < 0xE000)
			c = 0xFFFD;
		if (c < 0x80) {
			r += (char)c;
			continue;
		}
		int n = c < 0x800 ? 1 : c < 0x10000 ? 2 : 3;
		r += (char)((0xFF00 >> (n + 1)) | (c >> 6 * n));
		while (n--)
			r += (char)(0x80 | ((c >> 6 * n) & 0x3F));
	}
	return r;
}

// Record: create/free/clear/copyfrom, parse (1 ok, 0 fail), serialize (bytes written, 0 when buf is
// too small), byte_size (the bytes serialize needs).
#define REC(N) \
	EXPORT void *create_Proto_##N() { return new Proto::N(); } \
	EXPORT void free_Proto_##N(void *o) { delete PTR(N); } \
	EXPORT void clear_Proto_##N(void *o) { PTR(N)->Clear(); } \
	EXPORT void copyfrom_Proto_##N(void *o, void *from) { PTR(N)->CopyFrom(*(Proto::N *)from); } \
	EXPORT int Proto_##N##_parse_from_buf(void *o, const void *buf, int size) { return PTR(N)->ParseFromArray(buf, size) ? 1 : 0; } \
	EXPORT int Proto_##N##_byte_size(void *o) { return (int)PTR(N)->ByteSizeLong(); } \
	EXPORT int Proto_##N##_serialize_to_buf(void *o, void *buf, int size) \
	{ return PTR(N)->SerializeToArray(buf, size) ? (int)PTR(N)->GetCachedSize() : 0; }

// Optional scalar: has_ (1/0), set_, get_. Enums and bools cross as int.
#define VAL(N, f, T) \
	EXPORT int Proto_##N##_has_##f(void *o) { return PTR(N)->has_##f() ? 1 : 0; } \
	EXPORT void Proto_##N##_set_##f(void *o, T v) { PTR(N)->set_##f((decltype(PTR(N)->f()))v); } \
	EXPORT T Proto_##N##_get_##f(void *o) { return (T)PTR(N)->f(); }
#define I32(N, f) VAL(N, f, int32_t)
#define I64(N, f) VAL(N, f, int64_t)
#define U32(N, f) VAL(N, f, uint32_t)
#define BOOL(N, f) VAL(N, f, int)
#define ENUM(N, f) VAL(N, f, int)

// Optional string: set_ takes UTF-16, get_ gives the stored UTF-8 bytes and their count in *len.
#define STR(N, f) \
	EXPORT int Proto_##N##_has_##f(void *o) { return PTR(N)->has_##f() ? 1 : 0; } \
	EXPORT void Proto_##N##_set_##f(void *o, const char16_t *s) { PTR(N)->set_##f(utf8(s)); } \
	EXPORT const char *Proto_##N##_get_##f(void *o, int *len) \
	{ const std::string &s = PTR(N)->f(); *len = (int)s.size(); return s.data(); }

// Optional record: get_ acts as mutable_ (creates it on demand and sets has_).
#define MSG(N, f) \
	EXPORT int Proto_##N##_has_##f(void *o) { return PTR(N)->has_##f() ? 1 : 0; } \
	EXPORT void *Proto_##N##_get_##f(void *o) { return PTR(N)->mutable_##f(); }

// Repeated int32 and repeated record: size_, add_, get_(i) with i unchecked.
#define RI32(N, f) \
	EXPORT int Proto_##N##_size_##f(void *o) { return PTR(N)->f##_size(); } \
	EXPORT void Proto_##N##_add_##f(void *o, int32_t v) { PTR(N)->add_##f(v); } \
	EXPORT int32_t Proto_##N##_get_##f(void *o, int i) { return PTR(N)->f(i); }
#define RMSG(N, f) \
	EXPORT int Proto_##N##_size_##f(void *o) { return PTR(N)->f##_size(); } \
	EXPORT void *Proto_##N##_add_##f(void *o) { return PTR(N)->add_##f(); } \
	EXPORT void *Proto_##N##_get_##f(void *o, int i) { return PTR(N)->mutable_##f(i); }
