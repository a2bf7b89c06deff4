/*
 * Static helpers that turn register bytes into setting strings and back.
 */
namespace A2BConfigUtils {
    static internal class   AD2410 {

        public static string function_EnableDisable(byte Value) {
            if (Value == 0) {
                return "DISABLED";
            } else {
                return "ENABLED";
            }
        }

        /// <summary>
        /// Only the exact text "DISABLED" gives 0, so any other string gives 1. A byte such as 5
        /// reads as "ENABLED" and comes back as 1.
        /// </summary>
        public static byte function_ReverseEnableDisable(string s) {
            if (s == "DISABLED") {
                return 0;
            } else {
                return 1;
            }
        }

        public static string function_RisisngFallingEdge(byte Value) {
            if (Value == 0) {
                return "RAISING_EDGE";
            } else {
                return "FALLING_EDGE";
            }
        }

        /// <summary>
        /// Any value above 1 reads as "A2B_IGNORE", and any unmatched string maps back to 2, so 7
        /// comes back as 2.
        /// </summary>
        public static string function_HighLow(byte Value) {
            if (Value == 0) {
                return "A2B_LOW";
            } else if (Value == 1) {
                return "A2B_HIGH";
            } else {
                return "A2B_IGNORE";
            }
        }

        public static byte function_ReverseHighLow(string s) {
            if (s == "A2B_LOW") {
                return 0;
            } else if (s == "A2B_HIGH") {
                return 1;
            } else {
                return 2;
            }
        }

    }
}
