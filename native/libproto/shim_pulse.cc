// libproto, the spiritual pulse part: the records of proto/SpiritualPulse.proto that MainPlayer
// reads and the pulse screen's packets write. One macro per field kind (shim.h).
#include "SpiritualPulse.pb.h"
#include "shim.h"

I32(PreciousMedicinesAddProeryty, max_hp) I32(PreciousMedicinesAddProeryty, atk)
I32(PreciousMedicinesAddProeryty, def) I32(PreciousMedicinesAddProeryty, hit) I32(PreciousMedicinesAddProeryty, dodge)
I32(PreciousMedicinesAddProeryty, crit) I32(PreciousMedicinesAddProeryty, crit_avoid)
I32(PreciousMedicinesAddProeryty, wind_atk) I32(PreciousMedicinesAddProeryty, thunder_atk)
I32(PreciousMedicinesAddProeryty, fire_atk) I32(PreciousMedicinesAddProeryty, wind_def)
I32(PreciousMedicinesAddProeryty, thunder_def) I32(PreciousMedicinesAddProeryty, fire_def)
I32(PreciousMedicinesEated, need_info) I32(PreciousMedicinesEated, count)
I32(SpiritualPulse, layer) I32(SpiritualPulse, level) I32(SpiritualPulse, washing_id)
MSG(SpiritualPulse, add_property) RI32(SpiritualPulse, normal_count) RMSG(SpiritualPulse, special)
ENUM(C2SSpiritualPulse, op) I32(C2SSpiritualPulse, index)
I32(C2SExtData, type)
