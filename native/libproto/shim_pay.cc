// libproto, the pay part (proto/Pay.proto).
#include "Pay.pb.h"
#include "shim.h"

I32(RequestOrder, amount)
EXPORT int Proto_RequestOrder_size_tokens(void *o) { return PTR(RequestOrder)->tokens_size(); }
EXPORT void Proto_RequestOrder_add_tokens(void *o, const char16_t *s) { PTR(RequestOrder)->add_tokens(utf8(s)); }

EXPORT int Proto_RequestOrderVerify_size_receipt(void *o) { return PTR(RequestOrderVerify)->receipt_size(); }
EXPORT void Proto_RequestOrderVerify_add_receipt(void *o, const char16_t *s) { PTR(RequestOrderVerify)->add_receipt(utf8(s)); }

I64(StartOrder, order_id) I32(StartOrder, amount)
EXPORT int Proto_StartOrder_size_tokens(void *o) { return PTR(StartOrder)->tokens_size(); }
EXPORT void Proto_StartOrder_add_tokens(void *o, const char16_t *s) { PTR(StartOrder)->add_tokens(utf8(s)); }
EXPORT const char *Proto_StartOrder_get_tokens(void *o, int i, int *len)
{ const std::string &s = PTR(StartOrder)->tokens(i); *len = (int)s.size(); return s.data(); }
