// libproto, the settings screen's and the HUD's records (proto/Ui.proto).
#include "Ui.pb.h"
#include "shim.h"

I32(OperateAssistant2Log, category) I32(OperateAssistant2Log, index)
