// libproto, the assets-and-stars part: the records of proto/Assets.proto that ClientStars and
// TeamMember read. One macro per field kind (shim.h).
#include "Assets.pb.h"
#include "shim.h"

#define F32(N, f) VAL(N, f, float)

I32(Stars, type_id) I32(Stars, level) I32(Stars, exp)
I32(Team_MemberInfo, sn) STR(Team_MemberInfo, name) I32(Team_MemberInfo, occupation)
I32(Team_MemberInfo, camp) I32(Team_MemberInfo, level) I32(Team_MemberInfo, hp) I32(Team_MemberInfo, maxhp)
F32(Team_MemberInfo, x) F32(Team_MemberInfo, y)
I32(Team_MemberCurrentInfo, sn) I32(Team_MemberCurrentInfo, hp)
I32(Team_MemberCurrentInfo, maxhp) I32(Team_MemberCurrentInfo, level) F32(Team_MemberCurrentInfo, x)
F32(Team_MemberCurrentInfo, y)
