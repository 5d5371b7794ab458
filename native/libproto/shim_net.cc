// libproto, the network part: the random key, and any record reached by the message id that
// carries it (proto/MsgId.proto), for the game connection and the server stand-in.
#include <algorithm>
#include "MsgId.pb.h"
#include "Net.pb.h"
#include "shim.h"

using namespace google::protobuf;

// Net.proto
STR(RandomKey, key)

// Msg: a handle of these is the record's Message* (its primary base, at the same address), so the
// record's own entry points take it too. create_ gives null for an id the schema lacks or whose
// record it doesn't hold.

EXPORT void *create_Proto_Msg(int id)
{
	const EnumValueDescriptor *v = Proto::Msg_Id_descriptor()->FindValueByNumber(id);
	if (!v)
		return nullptr;
	std::string name = "Proto." + v->name();
	std::replace(name.begin(), name.end(), '_', '.');
	const Descriptor *d = DescriptorPool::generated_pool()->FindMessageTypeByName(name);
	if (!d)
		return nullptr;
	return MessageFactory::generated_factory()->GetPrototype(d)->New();
}
EXPORT void free_Proto_Msg(void *o) { delete (Message *)o; }
EXPORT int Proto_Msg_parse_from_buf(void *o, const void *buf, int size) { return ((Message *)o)->ParseFromArray(buf, size) ? 1 : 0; }
EXPORT int Proto_Msg_byte_size(void *o) { return (int)((Message *)o)->ByteSizeLong(); }
EXPORT int Proto_Msg_serialize_to_buf(void *o, void *buf, int size)
{ return ((Message *)o)->SerializeToArray(buf, size) ? (int)((Message *)o)->GetCachedSize() : 0; }
