/*
 * Each program string is a parameterless static method. A caller gets a format string from
 * GetTextN() and, where the entry has slots, passes it to string.Format with that many arguments.
 * The entries differ only in their text and slot count: most have none, and the rest have one to
 * four, numbered from {0}. The server in stubs/Net2Server compares some of these texts literally,
 * in request paths, grant types, relay settings and replies. Changing an entry's text therefore
 * changes what that server accepts or sends.
 */
namespace Strings
{
    /// <summary>
    /// The program's own strings, kept out of the source. This table holds no text: each entry
    /// returns its own key, followed by one " {i}" slot per argument that its callers format into
    /// it, so that screens, logs and requests show the keys and the arguments still appear.
    /// </summary>
    public static class LazyStringTable
    {
        /// <summary>
        /// One slot: string.Format(GetText0(), 42) gives "GetText0 42". Called with no argument,
        /// string.Format throws FormatException because {0} has nothing to fill it. Extra arguments
        /// are dropped without error.
        /// </summary>
        public static string GetText0() { return "GetText0 {0}"; }
        /// <summary>
        /// An entry without a slot returns just its key. Passed through string.Format with
        /// arguments, it comes back unchanged, because the arguments are never referenced.
        /// </summary>
        public static string GetText1() { return "GetText1"; }
        public static string GetText2() { return "GetText2"; }
        public static string GetText3() { return "GetText3"; }
        public static string GetText4() { return "GetText4"; }
        public static string GetText5() { return "GetText5"; }
        public static string GetText6() { return "GetText6"; }
        public static string GetText7() { return "GetText7"; }
        public static string GetText8() { return "GetText8"; }
        public static string GetText9() { return "GetText9"; }
        public static string GetText10() { return "GetText10"; }
        public static string GetText11() { return "GetText11"; }
        public static string GetText12() { return "GetText12"; }
        public static string GetText13() { return "GetText13"; }
        public static string GetText14() { return "GetText14"; }
        public static string GetText15() { return "GetText15"; }
        public static string GetText16() { return "GetText16"; }
        public static string GetText17() { return "GetText17"; }
        public static string GetText18() { return "GetText18"; }
        public static string GetText19() { return "GetText19"; }
        public static string GetText20() { return "GetText20"; }
        public static string GetText21() { return "GetText21"; }
        public static string GetText22() { return "GetText22"; }
        public static string GetText23() { return "GetText23"; }
        public static string GetText24() { return "GetText24"; }
        public static string GetText25() { return "GetText25"; }
        public static string GetText26() { return "GetText26"; }
        public static string GetText27() { return "GetText27"; }
        public static string GetText28() { return "GetText28"; }
        public static string GetText29() { return "GetText29"; }
        public static string GetText30() { return "GetText30"; }
        public static string GetText31() { return "GetText31"; }
        public static string GetText32() { return "GetText32"; }
        public static string GetText33() { return "GetText33"; }
        public static string GetText34() { return "GetText34"; }
        public static string GetText35() { return "GetText35"; }
        public static string GetText36() { return "GetText36"; }
        public static string GetText37() { return "GetText37"; }
        /// <summary>
        /// The only entry with four slots: string.Format(GetText38(), "a", "b", "c", "d") gives
        /// "GetText38 a b c d". Three arguments throw FormatException, since {3} is then out of
        /// range.
        /// </summary>
        public static string GetText38() { return "GetText38 {0} {1} {2} {3}"; }
        public static string GetText39() { return "GetText39"; }
        /// <summary>
        /// One slot: the argument 7 gives "GetText40 7".
        /// </summary>
        public static string GetText40() { return "GetText40 {0}"; }
        /// <summary>
        /// Three slots, filled by position: the arguments 1, 2, 3 give "GetText41 1 2 3". Swapping
        /// two arguments at a call site swaps them in the text with no error.
        /// </summary>
        public static string GetText41() { return "GetText41 {0} {1} {2}"; }
        public static string GetText42() { return "GetText42"; }
        public static string GetText43() { return "GetText43"; }
        /// <summary>
        /// This entry and the two below each take one argument. A null argument formats as an empty
        /// string, which leaves "GetText44 " with its trailing space.
        /// </summary>
        public static string GetText44() { return "GetText44 {0}"; }
        public static string GetText45() { return "GetText45 {0}"; }
        public static string GetText46() { return "GetText46 {0}"; }
        public static string GetText47() { return "GetText47"; }
        public static string GetText48() { return "GetText48"; }
        public static string GetText49() { return "GetText49"; }
        /// <summary>
        /// Two slots: the arguments "x" and "y" give "GetText50 x y".
        /// </summary>
        public static string GetText50() { return "GetText50 {0} {1}"; }
        public static string GetText51() { return "GetText51"; }
        public static string GetText52() { return "GetText52"; }
        public static string GetText53() { return "GetText53"; }
        public static string GetText54() { return "GetText54"; }
        public static string GetText55() { return "GetText55"; }
        public static string GetText56() { return "GetText56"; }
        public static string GetText57() { return "GetText57"; }
        public static string GetText58() { return "GetText58"; }
        public static string GetText59() { return "GetText59"; }
        public static string GetText60() { return "GetText60"; }
        public static string GetText61() { return "GetText61"; }
        public static string GetText62() { return "GetText62"; }
        public static string GetText63() { return "GetText63"; }
        public static string GetText64() { return "GetText64"; }
        /// <summary>
        /// This entry and the next each take three arguments. For example, 1, 2, 3 give "GetText65
        /// 1 2 3" and "GetText66 1 2 3".
        /// </summary>
        public static string GetText65() { return "GetText65 {0} {1} {2}"; }
        public static string GetText66() { return "GetText66 {0} {1} {2}"; }
        public static string GetText67() { return "GetText67"; }
        public static string GetText68() { return "GetText68"; }
        public static string GetText69() { return "GetText69"; }
        public static string GetText70() { return "GetText70"; }
        public static string GetText71() { return "GetText71"; }
        public static string GetText72() { return "GetText72"; }
        public static string GetText73() { return "GetText73"; }
        public static string GetText74() { return "GetText74"; }
        public static string GetText75() { return "GetText75"; }
        public static string GetText76() { return "GetText76"; }
        public static string GetText77() { return "GetText77"; }
        public static string GetText78() { return "GetText78"; }
        public static string GetText79() { return "GetText79"; }
        public static string GetText80() { return "GetText80"; }
        public static string GetText81() { return "GetText81"; }
        public static string GetText82() { return "GetText82"; }
        public static string GetText83() { return "GetText83"; }
        public static string GetText84() { return "GetText84"; }
        public static string GetText85() { return "GetText85"; }
        public static string GetText86() { return "GetText86"; }
        public static string GetText87() { return "GetText87"; }
        public static string GetText88() { return "GetText88"; }
        public static string GetText89() { return "GetText89"; }
        public static string GetText90() { return "GetText90"; }
        public static string GetText91() { return "GetText91"; }
        public static string GetText92() { return "GetText92"; }
        public static string GetText93() { return "GetText93"; }
        public static string GetText94() { return "GetText94"; }
        public static string GetText95() { return "GetText95"; }
        public static string GetText96() { return "GetText96"; }
        public static string GetText97() { return "GetText97"; }
        public static string GetText98() { return "GetText98"; }
        public static string GetText99() { return "GetText99"; }
        public static string GetText100() { return "GetText100"; }
        public static string GetText101() { return "GetText101"; }
        public static string GetText102() { return "GetText102"; }
        public static string GetText103() { return "GetText103"; }
        public static string GetText104() { return "GetText104"; }
        public static string GetText105() { return "GetText105"; }
        public static string GetText106() { return "GetText106"; }
        public static string GetText107() { return "GetText107"; }
        public static string GetText108() { return "GetText108"; }
        public static string GetText109() { return "GetText109"; }
        public static string GetText110() { return "GetText110"; }
        public static string GetText111() { return "GetText111"; }
        public static string GetText112() { return "GetText112"; }
        public static string GetText113() { return "GetText113"; }
        public static string GetText114() { return "GetText114"; }
        public static string GetText115() { return "GetText115"; }
        public static string GetText116() { return "GetText116"; }
        public static string GetText117() { return "GetText117"; }
        public static string GetText118() { return "GetText118"; }
        public static string GetText119() { return "GetText119"; }
        public static string GetText120() { return "GetText120"; }
        public static string GetText121() { return "GetText121"; }
        public static string GetText122() { return "GetText122"; }
        public static string GetText123() { return "GetText123"; }
        public static string GetText124() { return "GetText124"; }
        public static string GetText125() { return "GetText125"; }
        public static string GetText126() { return "GetText126"; }
        public static string GetText127() { return "GetText127"; }
        public static string GetText128() { return "GetText128"; }
        public static string GetText129() { return "GetText129"; }
        public static string GetText130() { return "GetText130"; }
        public static string GetText131() { return "GetText131"; }
        public static string GetText132() { return "GetText132"; }
        public static string GetText133() { return "GetText133"; }
        public static string GetText134() { return "GetText134"; }
        public static string GetText135() { return "GetText135"; }
        public static string GetText136() { return "GetText136"; }
        public static string GetText137() { return "GetText137"; }
        public static string GetText138() { return "GetText138"; }
        public static string GetText139() { return "GetText139"; }
        public static string GetText140() { return "GetText140"; }
        public static string GetText141() { return "GetText141"; }
        public static string GetText142() { return "GetText142"; }
        public static string GetText143() { return "GetText143"; }
        public static string GetText144() { return "GetText144"; }
        public static string GetText145() { return "GetText145"; }
        public static string GetText146() { return "GetText146"; }
        public static string GetText147() { return "GetText147"; }
        public static string GetText148() { return "GetText148"; }
        public static string GetText149() { return "GetText149"; }
        public static string GetText150() { return "GetText150"; }
        public static string GetText151() { return "GetText151"; }
        /// <summary>
        /// Two slots: the arguments 3 and 4 give "GetText152 3 4". GetText153 below takes one.
        /// </summary>
        public static string GetText152() { return "GetText152 {0} {1}"; }
        public static string GetText153() { return "GetText153 {0}"; }
        public static string GetText154() { return "GetText154"; }
        public static string GetText155() { return "GetText155"; }
        public static string GetText156() { return "GetText156"; }
        /// <summary>
        /// The server in stubs/Net2Server answers GET api/GetText157 with every I/O board's ID and
        /// name, sorted by name. That server matches this text exactly and answers 404 for any
        /// other spelling.
        /// </summary>
        public static string GetText157() { return "GetText157"; }
        public static string GetText158() { return "GetText158"; }
        /// <summary>
        /// Two slots: the arguments 5 and 6 give "GetText159 5 6".
        /// </summary>
        public static string GetText159() { return "GetText159 {0} {1}"; }
        /// <summary>
        /// This entry has no slot of its own. The server in stubs/Net2Server accepts a path made of
        /// this text directly followed by GetText161 formatted with a board ID, for example
        /// "GetText160GetText161 12", and answers with the details of board 12.
        /// </summary>
        public static string GetText160() { return "GetText160"; }
        /// <summary>
        /// GetText161, 163, 165, 167 and 169 each have one slot. In that server's paths, the slot
        /// of GetText161, GetText163 and GetText167 must be digits only. A negative ID such as -5
        /// formats with its minus sign and matches no route.
        /// </summary>
        public static string GetText161() { return "GetText161 {0}"; }
        /// <summary>
        /// GetText162, then GetText163 formatted with a board ID, then GetText164, joined with no
        /// separator (for example "GetText162GetText163 12GetText164"), form the path that server
        /// answers with board 12's inputs. GetText166 to GetText168 form the path for its outputs
        /// in the same way.
        /// </summary>
        public static string GetText162() { return "GetText162"; }
        public static string GetText163() { return "GetText163 {0}"; }
        public static string GetText164() { return "GetText164"; }
        public static string GetText165() { return "GetText165 {0}"; }
        public static string GetText166() { return "GetText166"; }
        public static string GetText167() { return "GetText167 {0}"; }
        public static string GetText168() { return "GetText168"; }
        public static string GetText169() { return "GetText169 {0}"; }
        /// <summary>
        /// The server in stubs/Net2Server takes GetText171 as a RelaySetting that energises an
        /// output and GetText170 as one that de-energises it. Any other setting is refused with
        /// status 400.
        /// </summary>
        public static string GetText170() { return "GetText170"; }
        public static string GetText171() { return "GetText171"; }
        /// <summary>
        /// That server sends this text as Error when a password sign-in needs the second step.
        /// ApiClient tells the two replies apart by whether UserChallengeToken is present, not by
        /// this text.
        /// </summary>
        public static string GetText172() { return "GetText172"; }
        public static string GetText173() { return "GetText173"; }
        /// <summary>
        /// That server accepts this text as the GrantType that exchanges an answered challenge's
        /// token for an access token. Any grant type other than this one and "password" gets status
        /// 400.
        /// </summary>
        public static string GetText174() { return "GetText174"; }
        public static string GetText175() { return "GetText175"; }
    }
}
