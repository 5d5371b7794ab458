// libproto, the login part (proto/Login.proto).
#include "Login.pb.h"
#include "shim.h"

#define F32(N, f) VAL(N, f, float)

STR(Device, app_key) STR(Device, imei) STR(Device, os) STR(Device, brand) STR(Device, product) STR(Device, cpu)
STR(Device, resolution) STR(Device, memory) STR(Device, imsi) STR(Device, carrier) STR(Device, network)
STR(Device, ad_id) I32(Device, pay_channel)

I32(ClientVersion, major) I32(ClientVersion, minor) I32(ClientVersion, build) I32(ClientVersion, revision)

STR(LoginToServer, account) STR(LoginToServer, password) STR(LoginToServer, ext_params)
MSG(LoginToServer, client_version) STR(LoginToServer, nick_name) MSG(LoginToServer, device)
EXPORT int Proto_LoginToServer_size_token(void *o) { return PTR(LoginToServer)->token_size(); }
EXPORT void Proto_LoginToServer_add_token(void *o, const char16_t *s) { PTR(LoginToServer)->add_token(utf8(s)); }

STR(LoginToCrossServer, account) I32(LoginToCrossServer, player_sn) STR(LoginToCrossServer, validate_key)
MSG(LoginToCrossServer, device)

STR(LoginResult, account) STR(LoginResult, name) I32(LoginResult, level) STR(LoginResult, ip)
I32(LoginResult, camp) I32(LoginResult, vip_level) I32(LoginResult, map) F32(LoginResult, x) F32(LoginResult, z)
RMSG(LoginResult, quest_complete)
I32(LoginResult_QuestCount, quest) I32(LoginResult_QuestCount, count)
I32(LoginResult, player_sn) I32(LoginResult, fight_value) I32(LoginResult, occupation)
RMSG(LoginResult, act_enter) RMSG(LoginResult, provender_enter) I32(LoginResult_EnterCount, id) I32(LoginResult_EnterCount, count)
I64(LoginResult, month_card_buy_day) I32(LoginResult, tl_accumulate_pay) I32(LoginResult, tl_accumulate_pay_n1)
BOOL(LoginResult, vip_discount_open) I32(LoginResult, ib_amount_vip_sale)

RI32(FuncOpen, func)

STR(CrossServer, account) I32(CrossServer, player_sn) STR(CrossServer, key) STR(CrossServer, address) I32(CrossServer, port)
