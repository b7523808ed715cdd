/*
 * Reserves 211 named MessageKey slots as static state inside the nested MessageKeys class of
 * Messages, with no logic attached to them. Every field is private, static and not readonly. None
 * has an initializer, so each starts at the default value of MessageKey and keeps it until
 * something assigns it. Because the fields are static, each exists once for the type rather than
 * once per Messages or MessageKeys object, and every reader of a given field sees the same value.
 * Because they are private, only code written inside MessageKeys, including its nested types, can
 * name them; the enclosing Messages class and the rest of the assembly cannot.
 */
namespace Dalsario.ObjectModel.Resources {
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Messages {
        
        /// <summary>
        /// Container for message keys accessible in this assembly.
        /// </summary>
        public partial class MessageKeys {

            /// <summary>
            /// The type name MessageKey is resolved through the using directive placed inside the
            /// namespace block. A MessageKey declared directly in Dalsario.ObjectModel.Resources
            /// would therefore take precedence over the imported one, while a MessageKey declared
            /// in Dalsario.ObjectModel or Dalsario would not. The fields all follow one naming
            /// pattern: messageKey plus a three-digit, zero-padded index, starting here at 001. The
            /// padding keeps an alphabetical sort of the names in the same order as their
            /// declaration; for example, messageKey009 sorts before messageKey010, which an
            /// unpadded messageKey9 would not. Omitting readonly means any member of MessageKeys
            /// may assign a field more than once, and each later assignment replaces the value for
            /// every reader.
            /// </summary>
            private static MessageKey messageKey001;

            private static MessageKey messageKey002;

            private static MessageKey messageKey003;

            private static MessageKey messageKey004;

            private static MessageKey messageKey005;

            private static MessageKey messageKey006;

            private static MessageKey messageKey007;

            private static MessageKey messageKey008;

            private static MessageKey messageKey009;

            private static MessageKey messageKey010;

            private static MessageKey messageKey011;

            private static MessageKey messageKey012;

            private static MessageKey messageKey013;

            private static MessageKey messageKey014;

            private static MessageKey messageKey015;

            private static MessageKey messageKey016;

            private static MessageKey messageKey017;

            private static MessageKey messageKey018;

            private static MessageKey messageKey019;

            private static MessageKey messageKey020;

            private static MessageKey messageKey021;

            private static MessageKey messageKey022;

            private static MessageKey messageKey023;

            private static MessageKey messageKey024;

            private static MessageKey messageKey025;

            private static MessageKey messageKey026;

            private static MessageKey messageKey027;

            private static MessageKey messageKey028;

            private static MessageKey messageKey029;

            private static MessageKey messageKey030;

            private static MessageKey messageKey031;

            private static MessageKey messageKey032;

            private static MessageKey messageKey033;

            private static MessageKey messageKey034;

            private static MessageKey messageKey035;

            private static MessageKey messageKey036;

            private static MessageKey messageKey037;

            private static MessageKey messageKey038;

            private static MessageKey messageKey039;

            private static MessageKey messageKey040;

            private static MessageKey messageKey041;

            private static MessageKey messageKey042;

            private static MessageKey messageKey043;

            private static MessageKey messageKey044;
            
            /// <summary>
            /// The blank lines between these declarations differ only in trailing whitespace, which
            /// C# ignores. The fields from here on have the same modifiers and type as those above,
            /// so nothing about access or lifetime changes partway through the list.
            /// </summary>
            private static MessageKey messageKey045;
            
            private static MessageKey messageKey046;
            
            private static MessageKey messageKey047;
            
            private static MessageKey messageKey048;
            
            private static MessageKey messageKey049;
            
            private static MessageKey messageKey050;
            
            private static MessageKey messageKey051;
            
            private static MessageKey messageKey052;
            
            private static MessageKey messageKey053;
            
            private static MessageKey messageKey054;
            
            private static MessageKey messageKey055;
            
            private static MessageKey messageKey056;
            
            private static MessageKey messageKey057;
            
            private static MessageKey messageKey058;
            
            private static MessageKey messageKey059;
            
            private static MessageKey messageKey060;
            
            private static MessageKey messageKey061;
            
            private static MessageKey messageKey062;
            
            private static MessageKey messageKey063;
            
            private static MessageKey messageKey064;
            
            private static MessageKey messageKey065;
            
            private static MessageKey messageKey066;
            
            private static MessageKey messageKey067;
            
            private static MessageKey messageKey068;
            
            private static MessageKey messageKey069;
            
            private static MessageKey messageKey070;
            
            private static MessageKey messageKey071;
            
            private static MessageKey messageKey072;
            
            private static MessageKey messageKey073;
            
            private static MessageKey messageKey074;
            
            private static MessageKey messageKey075;
            
            private static MessageKey messageKey076;
            
            private static MessageKey messageKey077;
            
            private static MessageKey messageKey078;
            
            private static MessageKey messageKey079;
            
            private static MessageKey messageKey080;
            
            private static MessageKey messageKey081;
            
            private static MessageKey messageKey082;
            
            private static MessageKey messageKey083;
            
            private static MessageKey messageKey084;
            
            private static MessageKey messageKey085;
            
            private static MessageKey messageKey086;
            
            private static MessageKey messageKey087;
            
            private static MessageKey messageKey088;
            
            private static MessageKey messageKey089;
            
            private static MessageKey messageKey090;
            
            private static MessageKey messageKey091;
            
            private static MessageKey messageKey092;
            
            private static MessageKey messageKey093;
            
            private static MessageKey messageKey094;
            
            private static MessageKey messageKey095;
            
            private static MessageKey messageKey096;
            
            private static MessageKey messageKey097;
            
            private static MessageKey messageKey098;
            
            private static MessageKey messageKey099;
            
            private static MessageKey messageKey100;
            
            private static MessageKey messageKey101;
            
            private static MessageKey messageKey102;
            
            private static MessageKey messageKey103;
            
            private static MessageKey messageKey104;
            
            private static MessageKey messageKey105;
            
            private static MessageKey messageKey106;
            
            private static MessageKey messageKey107;
            
            private static MessageKey messageKey108;
            
            private static MessageKey messageKey109;
            
            private static MessageKey messageKey110;
            
            private static MessageKey messageKey111;
            
            private static MessageKey messageKey112;
            
            private static MessageKey messageKey113;
            
            private static MessageKey messageKey114;
            
            private static MessageKey messageKey115;
            
            private static MessageKey messageKey116;
            
            private static MessageKey messageKey117;
            
            private static MessageKey messageKey118;

            private static MessageKey messageKey119;
            
            private static MessageKey messageKey120;
            
            private static MessageKey messageKey121;
            
            private static MessageKey messageKey122;
            
            private static MessageKey messageKey123;
            
            private static MessageKey messageKey124;
            
            private static MessageKey messageKey125;
            
            private static MessageKey messageKey126;
            
            private static MessageKey messageKey127;
            
            private static MessageKey messageKey128;
            
            private static MessageKey messageKey129;
            
            private static MessageKey messageKey130;
            
            private static MessageKey messageKey131;
            
            private static MessageKey messageKey132;
            
            private static MessageKey messageKey133;
            
            private static MessageKey messageKey134;
            
            private static MessageKey messageKey135;
            
            private static MessageKey messageKey136;
            
            private static MessageKey messageKey137;
            
            private static MessageKey messageKey138;
            
            private static MessageKey messageKey139;
            
            private static MessageKey messageKey140;
            
            private static MessageKey messageKey141;
            
            private static MessageKey messageKey142;
            
            private static MessageKey messageKey143;
            
            private static MessageKey messageKey144;
            
            private static MessageKey messageKey145;
            
            private static MessageKey messageKey146;
            
            private static MessageKey messageKey147;
            
            private static MessageKey messageKey148;
            
            private static MessageKey messageKey149;
            
            private static MessageKey messageKey150;
            
            private static MessageKey messageKey151;
            
            private static MessageKey messageKey152;
            
            private static MessageKey messageKey153;
            
            private static MessageKey messageKey154;
            
            private static MessageKey messageKey155;
            
            private static MessageKey messageKey156;
            
            private static MessageKey messageKey157;
            
            private static MessageKey messageKey158;
            
            private static MessageKey messageKey159;
            
            private static MessageKey messageKey160;
            
            private static MessageKey messageKey161;

            private static MessageKey messageKey162;
            
            private static MessageKey messageKey163;
            
            private static MessageKey messageKey164;
            
            private static MessageKey messageKey165;
            
            private static MessageKey messageKey166;
            
            private static MessageKey messageKey167;
            
            private static MessageKey messageKey168;
            
            private static MessageKey messageKey169;
            
            private static MessageKey messageKey170;
            
            private static MessageKey messageKey171;
            
            private static MessageKey messageKey172;
            
            private static MessageKey messageKey173;
            
            private static MessageKey messageKey174;
            
            private static MessageKey messageKey175;
            
            private static MessageKey messageKey176;
            
            private static MessageKey messageKey177;
            
            private static MessageKey messageKey178;
            
            private static MessageKey messageKey179;
            
            private static MessageKey messageKey180;
            
            private static MessageKey messageKey181;
            
            private static MessageKey messageKey182;
            
            private static MessageKey messageKey183;
            
            private static MessageKey messageKey184;
            
            private static MessageKey messageKey185;
            
            private static MessageKey messageKey186;
            
            private static MessageKey messageKey187;
            
            private static MessageKey messageKey188;
            
            private static MessageKey messageKey189;
            
            private static MessageKey messageKey190;
            
            private static MessageKey messageKey191;
            
            private static MessageKey messageKey192;
            
            private static MessageKey messageKey193;
            
            private static MessageKey messageKey194;
            
            private static MessageKey messageKey195;
            
            private static MessageKey messageKey196;
            
            private static MessageKey messageKey197;
            
            private static MessageKey messageKey198;
            
            private static MessageKey messageKey199;
            
            private static MessageKey messageKey200;
            
            private static MessageKey messageKey201;
            
            private static MessageKey messageKey202;
            
            private static MessageKey messageKey203;
            
            private static MessageKey messageKey204;

            private static MessageKey messageKey205;
            
            private static MessageKey messageKey206;
            
            private static MessageKey messageKey207;
            
            private static MessageKey messageKey208;
            
            private static MessageKey messageKey209;
            
            private static MessageKey messageKey210;
            
            /// <summary>
            /// messageKey211 closes a run that has no gaps, from messageKey001 through
            /// messageKey211, one field per index. A new slot that keeps the pattern would
            /// therefore be messageKey212. The three-digit width holds up to messageKey999; past
            /// that the padding would no longer keep alphabetical order equal to declaration order.
            /// </summary>
            private static MessageKey messageKey211;
        }
    }
}
