// libproto, the activity screens' records (proto/ActivityScreens.proto).
#include "ActivityScreens.pb.h"
#include "shim.h"

I32(SwitchCampCheck, camp)
RMSG(HolidayActivityContent, page) STR(HolidayActivityContent_Page, name) STR(HolidayActivityContent_Page, content)
STR(HolidayActivityContent_Page, time) RI32(HolidayActivityContent_Page, item) RI32(HolidayActivityContent_Page, count)
I32(HolidayActivityContent_Page, activity_type)
