/*
 * Picks a random country and a random name from a fixed table, storing the country on this
 * instance and the name in a static field that every instance shares. OnEnable calls
 * CountrySelection, so each activation re-rolls both values. CountrySelection makes two Unity
 * Random.Range rolls. The first picks one of 33 outcomes: 32 labelled country cases plus a
 * fallback. The second picks one of eleven names inside that country's branch. Both rolls are kept
 * in fields, and because the name is static, the most recently enabled instance decides what every
 * reader of Name2Str sees.
 */
using UnityEngine;

/// <summary>
/// The whole table lives in the nested switch below. Adding a country means adding an outer case
/// and raising the first roll's upper bound, because Random.Range(0, 33) can never return more than
/// 32.
/// </summary>
public class NamesScrptss : MonoBehaviour
{
    /// <summary>
    /// Written on every CountrySelection call. It belongs to each instance, unlike Name2Str, so two
    /// instances can hold different countries while sharing one name.
    /// </summary>
    public string Country2Str;
    /// <summary>
    /// Static, so every instance reads and writes the same slot, and the value outlives this
    /// component. If several instances are enabled in one frame, the one whose OnEnable runs last
    /// decides the value. It stays null until some instance has run CountrySelection once.
    /// </summary>
    public static string Name2Str;
    /// <summary>
    /// Holds the last country roll, from 0 to 32 inclusive. Only CountrySelection reads it, and
    /// only to choose the outer case.
    /// </summary>
    private int User2CountryCounter;
    /// <summary>
    /// Holds the last name roll, from 0 to 10 inclusive. It is public, so the Inspector shows it,
    /// and it keeps that value until the next roll overwrites it.
    /// </summary>
    public int User2NameCounter;
    /// <summary>
    /// Unity calls OnEnable on the first activation and again whenever the component or its
    /// GameObject is re-enabled. Each SetActive(true) therefore replaces both the country and the
    /// shared name.
    /// </summary>
    private void OnEnable()
    {
        CountrySelection();
    }
    /// <summary>
    /// Public, so other scripts or UI events can re-roll without toggling the object. Every outer
    /// case and the outer default assign Country2Str, and every inner switch has its own default,
    /// so each call sets both strings.
    /// </summary>
    public void CountrySelection()
    {
        // Unity's integer Random.Range excludes its upper bound, so the result is 0 through 32.
        // Values 1 to 32 have their own cases, and 0 falls to the default at the bottom. Each
        // value has probability 1/33, about 3.03%.
        User2CountryCounter = Random.Range(0, 33);
        // Every branch has the same shape: set the country, roll again from 0 to 10, then map that
        // roll to one of eleven names, with 0 handled by the inner default.
        switch (User2CountryCounter)
        {
            // Roll 1. Worked example: a country roll of 1 and a name roll of 6 give Argentina with
            // the case 6 name. Any single country–name pair from a list of eleven distinct names
            // has probability 1/33 × 1/11 = 1/363, about 0.28%.
            case 1:
                Country2Str = "Argentina";
                // The same exclusive upper bound applies here: 11 yields 0 through 10, so each of
                // the eleven inner branches is hit with probability 1/11, about 9.1%.
                User2NameCounter = Random.Range(0, 11);
                // The inner roll does not depend on the outer one, so the odds among names are the
                // same no matter which country was chosen.
                switch (User2NameCounter )
                {
                    case 1:
                        Name2Str = "Cocci";
                        break;
                    case 2:

                        Name2Str = "Monaldo";
                        break;
                    case 3:

                        Name2Str = "Stefano";
                        break;
                    case 4:

                        Name2Str = "Gutierrez";
                        break;
                    case 5:

                        Name2Str = "Rousse";
                        break;
                    case 6:

                        Name2Str = "Vásquez";
                        break;
                    case 7:

                        Name2Str = "Milani";
                        break;
                    case 8:

                        Name2Str = "Devia";
                        break;
                    case 9:

                        Name2Str = "Sosa";
                        break;
                    case 10:

                        Name2Str = "Rizzo";
                        break;
                    // Reached only by a name roll of 0, since 1 to 10 are all listed. Because it
                    // is a default rather than case 0, Name2Str is still assigned if the roll's
                    // range is ever changed.
                    default:

                        Name2Str = "Greco";
                        break;
                }
                // C# does not allow one switch section to run into the next, so this break ends
                // the Argentina branch once both fields are set.
                break;
            // Roll 2. Trace: a name roll of 0 skips cases 1 to 10 and lands in the default,
            // pairing Australia with that name, while a roll of 10 picks the case 10 name.
            case 2:
                Country2Str = "Australia";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Oliver";
                        break;
                    case 2:

                        Name2Str = "William";
                        break;
                    case 3:

                        // This same string is also United States case 6 (and the outer default's
                        // case 6), so Name2Str alone cannot tell which country produced it; read
                        // Country2Str too.
                        Name2Str = "Jack";
                        break;
                    case 4:

                        Name2Str = "Thomas";
                        break;
                    case 5:

                        Name2Str = "Jackson";
                        break;
                    case 6:

                        Name2Str = "Ethan";
                        break;
                    case 7:

                        Name2Str = "Emily";
                        break;
                    case 8:

                        Name2Str = "Amelia";
                        break;
                    case 9:

                        Name2Str = "Mia";
                        break;
                    case 10:

                        Name2Str = "Chloe";
                        break;
                    default:

                        Name2Str = "Zoe";
                        break;
                }
                break;
            // Roll 3. Several names here contain umlauts, so any font used to display Name2Str
            // needs those glyphs or the letters show as missing characters.
            case 3:
                Country2Str = "Austria";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Kogler";
                        break;
                    case 2:

                        Name2Str = "Klammer";
                        break;
                    case 3:

                        Name2Str = "Müller";
                        break;
                    case 4:

                        Name2Str = "Klor";
                        break;
                    case 5:

                        Name2Str = "Hofer";
                        break;
                    case 6:

                        Name2Str = "Helnwein";
                        break;
                    case 7:

                        Name2Str = "Hausle";
                        break;
                    case 8:

                        Name2Str = "Renner";
                        break;
                    case 9:

                        Name2Str = "Esmann";
                        break;
                    case 10:

                        Name2Str = "Brendel";
                        break;
                    default:

                        Name2Str = "Ransmayr";
                        break;
                }
                break;
            // Roll 4. Names here use letters such as ə and ş that are outside Latin-1. The source
            // file has to stay in an encoding that can hold them, such as UTF-8, or these literals
            // will change.
            case 4:
                Country2Str = "Azerbaijan";
                // Trace: a country roll of 4 then a name roll of 5 sets Azerbaijan and the case 5
                // name; a name roll of 0 gives the default.
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Səlahuddin";
                        break;
                    case 2:

                        Name2Str = "Musa";
                        break;
                    case 3:

                        Name2Str = "Azad";
                        break;
                    case 4:

                        Name2Str = "Akif";
                        break;
                    case 5:

                        Name2Str = "Şirzad";
                        break;
                    case 6:

                        Name2Str = "Qalina";
                        break;
                    case 7:

                        Name2Str = "Rÿmilÿ";
                        break;
                    case 8:

                        Name2Str = "Tamara";
                        break;
                    case 9:

                        Name2Str = "Minurə";
                        break;
                    case 10:

                        Name2Str = "Sona";
                        break;
                    default:

                        Name2Str = "Nəsib";
                        break;
                }
                break;
            // Roll 5. All eleven names in this list are distinct and plain ASCII, so each has
            // probability 1/11 given Bahrain and 1/363 overall.
            case 5:
                Country2Str = "Bahrain";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Ali";
                        break;
                    case 2:

                        Name2Str = "Ahmad";
                        break;
                    case 3:

                        Name2Str = "Naveed";
                        break;
                    case 4:

                        Name2Str = "Zain";
                        break;
                    case 5:

                        Name2Str = "Aritro";
                        break;
                    case 6:

                        Name2Str = "Marhoon";
                        break;
                    case 7:

                        Name2Str = "Naheen";
                        break;
                    case 8:

                        Name2Str = "Ahnaf";
                        break;
                    case 9:

                        Name2Str = "Batool";
                        break;
                    case 10:

                        Name2Str = "Mryam";
                        break;
                    default:

                        Name2Str = "Taif";
                        break;
                }
                break;
            // Roll 6. Trace: a country roll of 6 then a name roll of 9 sets Belgium with the case
            // 9 name, an outcome with probability 1/363.
            case 6:
                Country2Str = "Belgium";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Raes";
                        break;
                    case 2:

                        Name2Str = "Dermout";
                        break;
                    case 3:

                        Name2Str = "Velghe";
                        break;
                    case 4:

                        Name2Str = "Lemmens";
                        break;
                    case 5:

                        Name2Str = "Harnie";
                        break;
                    case 6:

                        Name2Str = "Dewaele";
                        break;
                    case 7:

                        Name2Str = "Nys";
                        break;
                    case 8:

                        Name2Str = "Tieghem";
                        break;
                    case 9:

                        Name2Str = "Jacobs";
                        break;
                    case 10:

                        Name2Str = "Carette";
                        break;
                    default:

                        Name2Str = "Pauw";
                        break;
                }
                break;
            // Roll 7. The case 4 string is also the default string, so within Brazil that name
            // comes out for name rolls 4 and 0: 2 in 11, about 18%. Each of the other nine names
            // stays at 1 in 11.
            case 7:
                Country2Str = "Brazil";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Castro";
                        break;
                    case 2:

                        Name2Str = "Furtado";
                        break;
                    case 3:

                        Name2Str = "Pires";
                        break;
                    case 4:

                        Name2Str = "Serrano";
                        break;
                    case 5:

                        Name2Str = "Costa";
                        break;
                    case 6:

                        Name2Str = "Pacheco";
                        break;
                    case 7:

                        Name2Str = "Guerra";
                        break;
                    case 8:

                        Name2Str = "Silveira";
                        break;
                    case 9:

                        Name2Str = "Melo";
                        break;
                    case 10:

                        Name2Str = "Carvalho";
                        break;
                    default:

                        // This is the same text as case 4, so the Brazil branch yields ten
                        // distinct names, not eleven.
                        Name2Str = "Serrano";
                        break;
                }
                break;
            // Roll 8. Several strings here also appear elsewhere: case 2 matches Netherlands case
            // 4, case 9 matches United States case 8, and the default matches Denmark case 10.
            // Name2Str is therefore not unique to one country.
            case 8:
                Country2Str = "Canada";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Noah";
                        break;
                    case 2:

                        Name2Str = "Lucas";
                        break;
                    case 3:

                        Name2Str = "Benjamin";
                        break;
                    case 4:

                        Name2Str = "James";
                        break;
                    case 5:

                        Name2Str = "Carter";
                        break;
                    case 6:

                        Name2Str = "Leo";
                        break;
                    case 7:

                        Name2Str = "Mila";
                        break;
                    case 8:

                        Name2Str = "Emma";
                        break;
                    case 9:

                        Name2Str = "Aria";
                        break;
                    case 10:

                        Name2Str = "Ava";
                        break;
                    default:

                        Name2Str = "Lilly";
                        break;
                }
                break;
            // Roll 9. Many of these names use ć or ž, which need glyph support in the display
            // font, as with the other accented lists.
            case 9:
                Country2Str = "Croatia";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Fazlić";
                        break;
                    case 2:

                        Name2Str = "Jozić";
                        break;
                    case 3:

                        Name2Str = "Stepić";
                        break;
                    case 4:

                        Name2Str = "Buzov";
                        break;
                    case 5:

                        Name2Str = "Sedlar";
                        break;
                    case 6:

                        Name2Str = "Džaja";
                        break;
                    case 7:

                        Name2Str = "Zoretić";
                        break;
                    case 8:

                        Name2Str = "Tina";
                        break;
                    case 9:

                        Name2Str = "Božica";
                        break;
                    case 10:

                        Name2Str = "Lea";
                        break;
                    default:

                        Name2Str = "Viktorija";
                        break;
                }
                break;
            // Roll 10. Trace: a name roll of 4 gives the case 4 string, which contains æ, while a
            // name roll of 10 gives the same string as Canada's default.
            case 10:
                Country2Str = "Denmark";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Villumsen";
                        break;
                    case 2:

                        Name2Str = "Michaelsen";
                        break;
                    case 3:

                        Name2Str = "Kirk";
                        break;
                    case 4:

                        Name2Str = "Elkjær";
                        break;
                    case 5:

                        Name2Str = "Mathiasen";
                        break;
                    case 6:

                        Name2Str = "Nørgaard";
                        break;
                    case 7:

                        Name2Str = "Torp";
                        break;
                    case 8:

                        Name2Str = "Thomsen";
                        break;
                    case 9:

                        Name2Str = "Eva";
                        break;
                    case 10:

                        Name2Str = "Lilly";
                        break;
                    default:

                        Name2Str = "Karoline";
                        break;
                }
                break;
            // Roll 11. Rolls 1 to 11 make up 11 of the 33 equally likely outcomes, so about a
            // third of all calls end in one of the countries up to and including this one.
            case 11:
                Country2Str = "Egypt";
                // Trace: a country roll of 11 then a name roll of 8 sets Egypt with the case 8
                // name.
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Nader";
                        break;
                    case 2:

                        Name2Str = "Adham";
                        break;
                    case 3:

                        Name2Str = "Kareem";
                        break;
                    case 4:

                        Name2Str = "Hosni";
                        break;
                    case 5:

                        Name2Str = "Hamed";
                        break;
                    case 6:

                        Name2Str = "Abdelrahman";
                        break;
                    case 7:

                        Name2Str = "Shamoon";
                        break;
                    case 8:

                        Name2Str = "Nona";
                        break;
                    case 9:

                        Name2Str = "Samia";
                        break;
                    case 10:

                        Name2Str = "Baniti";
                        break;
                    default:

                        Name2Str = "Botros";
                        break;
                }
                break;
            // Roll 12. All eleven strings are distinct. Case 1 contains ä, so it is subject to the
            // same font and encoding needs as the other accented lists.
            case 12:
                Country2Str = "Finland";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Räisänen";
                        break;
                    case 2:

                        Name2Str = "Asikainen";
                        break;
                    case 3:

                        Name2Str = "Junttila";
                        break;
                    case 4:

                        Name2Str = "Iivonen";
                        break;
                    case 5:

                        Name2Str = "Tapani";
                        break;
                    case 6:

                        Name2Str = "Wirtanen";
                        break;
                    case 7:

                        Name2Str = "Lappi";
                        break;
                    case 8:

                        Name2Str = "Elina";
                        break;
                    case 9:

                        Name2Str = "Hilma";
                        break;
                    case 10:

                        Name2Str = "Minna";
                        break;
                    default:

                        Name2Str = "Krista";
                        break;
                }
                break;
            // Roll 13. Trace: a name roll of 0 reaches the default, the only string in this list
            // that has an accent, on its capital first letter.
            case 13:
                Country2Str = "France";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Sardou";
                        break;
                    case 2:

                        Name2Str = "Leroux";
                        break;
                    case 3:

                        Name2Str = "Rigal";
                        break;
                    case 4:

                        Name2Str = "Pascal";
                        break;
                    case 5:

                        Name2Str = "Popelin";
                        break;
                    case 6:

                        Name2Str = "Droz";
                        break;
                    case 7:

                        Name2Str = "Nina";
                        break;
                    case 8:

                        Name2Str = "Marguerite";
                        break;
                    case 9:

                        Name2Str = "Lucile";
                        break;
                    case 10:

                        Name2Str = "Lise";
                        break;
                    default:

                        Name2Str = "Édith";
                        break;
                }
                break;
            // Roll 14. The case 10 string is also Greece's case 10 string: the same index in a
            // different country. Telling the two outcomes apart therefore takes both Country2Str
            // and Name2Str.
            case 14:
                Country2Str = "Germany";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Rosengart";
                        break;
                    case 2:

                        Name2Str = "Albiker";
                        break;
                    case 3:

                        Name2Str = "Eich";
                        break;
                    case 4:

                        Name2Str = "Rädler";
                        break;
                    case 5:

                        Name2Str = "Weinberg";
                        break;
                    case 6:

                        Name2Str = "Bäcker";
                        break;
                    case 7:

                        Name2Str = "Susanna";
                        break;
                    case 8:

                        Name2Str = "Manuela";
                        break;
                    case 9:

                        Name2Str = "Rolanda";
                        break;
                    case 10:

                        Name2Str = "Michaela";
                        break;
                    default:

                        Name2Str = "Rita";
                        break;
                }
                break;
            // Roll 15. Trace: a country roll of 15 and a name roll of 5 give Greece with the case
            // 5 name, while a name roll of 10 gives the string that Germany also uses.
            case 15:
                Country2Str = "Greece";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Georgios";
                        break;
                    case 2:

                        Name2Str = "Maria";
                        break;
                    case 3:

                        Name2Str = "Ioannis";
                        break;
                    case 4:

                        Name2Str = "Eleni";
                        break;
                    case 5:

                        Name2Str = "Konstantinos";
                        break;
                    case 6:

                        Name2Str = "Aikaterini";
                        break;
                    case 7:

                        Name2Str = "Dimitrios";
                        break;
                    case 8:

                        Name2Str = "Michail";
                        break;
                    case 9:

                        Name2Str = "Dimitra";
                        break;
                    case 10:

                        Name2Str = "Michaela";
                        break;
                    default:

                        Name2Str = "Christos";
                        break;
                }
                break;
            // Roll 16. All strings are ASCII and distinct, so each is 1 in 11 given India.
            case 16:
                Country2Str = "India";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Vinod";
                        break;
                    case 2:

                        Name2Str = "Gupta";
                        break;
                    case 3:

                        Name2Str = "Chandan";
                        break;
                    case 4:

                        Name2Str = "Prakash";
                        break;
                    case 5:

                        Name2Str = "Deepak";
                        break;
                    case 6:

                        Name2Str = "Suraj";
                        break;
                    case 7:

                        Name2Str = "Anita";
                        break;
                    case 8:

                        Name2Str = "Srivastav";
                        break;
                    case 9:

                        Name2Str = "Neha";
                        break;
                    case 10:

                        Name2Str = "Arjun";
                        break;
                    default:

                        Name2Str = "Ramesh";
                        break;
                }
                break;
            // Roll 17. Trace: a country roll of 17 then a name roll of 0 falls through every inner
            // case label into the default, so Italy pairs with the default name.
            case 17:
                Country2Str = "Italy";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Donne";
                        break;
                    case 2:

                        Name2Str = "Matta";
                        break;
                    case 3:

                        Name2Str = "Cascino";
                        break;
                    case 4:

                        Name2Str = "Marti";
                        break;
                    case 5:

                        Name2Str = "Gucciardo";
                        break;
                    case 6:

                        Name2Str = "Pagano";
                        break;
                    case 7:

                        Name2Str = "Cresta";
                        break;
                    case 8:

                        Name2Str = "Borghi";
                        break;
                    case 9:

                        Name2Str = "Erminia";
                        break;
                    case 10:

                        Name2Str = "Sibilla";
                        break;
                    default:

                        Name2Str = "Capizzi";
                        break;
                }
                break;
            // Roll 18. These names are romanized ASCII, so they need no special glyphs. Each one
            // has probability 1/363 overall.
            case 18:
                Country2Str = "Japan";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Hyotaru";
                        break;
                    case 2:

                        Name2Str = "Soh";
                        break;
                    case 3:

                        Name2Str = "Yoshihisa";
                        break;
                    case 4:

                        Name2Str = "Korechika";
                        break;
                    case 5:

                        Name2Str = "Juzo";
                        break;
                    case 6:

                        Name2Str = "Matsuo";
                        break;
                    case 7:

                        Name2Str = "Chiko";
                        break;
                    case 8:

                        Name2Str = "Toshikasu";
                        break;
                    case 9:

                        Name2Str = "Ayuka";
                        break;
                    case 10:

                        Name2Str = "Tane";
                        break;
                    default:

                        Name2Str = "Iori";
                        break;
                }
                break;
            // Roll 19. This country string contains a space, so any code that splits or compares
            // Country2Str must allow multi-word values, as must code handling the United Kingdom
            // and United States cases.
            case 19:
                Country2Str = "South Korea";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Bora";
                        break;
                    case 2:

                        Name2Str = "Chul";
                        break;
                    case 3:

                        Name2Str = "Hwan";
                        break;
                    case 4:

                        Name2Str = "Sung";
                        break;
                    case 5:

                        Name2Str = "Geun";
                        break;
                    case 6:

                        Name2Str = "Joo";
                        break;
                    case 7:

                        Name2Str = "Jun";
                        break;
                    case 8:

                        Name2Str = "Jin";
                        break;
                    case 9:

                        Name2Str = "Seung";
                        break;
                    case 10:

                        Name2Str = "Tae";
                        break;
                    default:

                        Name2Str = "Seok";
                        break;
                }
                break;
            // Roll 20. Trace: a name roll of 3 sets the case 3 string, and a name roll of 0 sets
            // the default.
            case 20:
                Country2Str = "Malaysia";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Safar";
                        break;
                    case 2:

                        Name2Str = "Zaahir";
                        break;
                    case 3:

                        Name2Str = "Badr";
                        break;
                    case 4:

                        Name2Str = "Siddeeqi";
                        break;
                    case 5:

                        Name2Str = "Suib";
                        break;
                    case 6:

                        Name2Str = "Kamat";
                        break;
                    case 7:

                        Name2Str = "Zulkifli";
                        break;
                    case 8:

                        Name2Str = "Jaadallah";
                        break;
                    case 9:

                        Name2Str = "Fawzi";
                        break;
                    case 10:

                        Name2Str = "Azura";
                        break;
                    default:

                        Name2Str = "Khawla";
                        break;
                }
                break;
            // Roll 21. The case 4 string is identical to Canada case 2, another name shared
            // between two countries.
            case 21:
                Country2Str = "Netherlands";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Daan";
                        break;
                    case 2:

                        Name2Str = "Bram";
                        break;
                    case 3:

                        Name2Str = "Sem";
                        break;
                    case 4:

                        Name2Str = "Lucas";
                        break;
                    case 5:

                        Name2Str = "Milan";
                        break;
                    case 6:

                        Name2Str = "David";
                        break;
                    case 7:

                        Name2Str = "Blink";
                        break;
                    case 8:

                        Name2Str = "Kromhof";
                        break;
                    case 9:

                        Name2Str = "Brokke";
                        break;
                    case 10:

                        Name2Str = "Schlepper";
                        break;
                    default:

                        Name2Str = "Hemen";
                        break;
                }
                break;
            // Roll 22. Case 2 contains ø, which needs the same font and encoding support as the
            // other accented names.
            case 22:
                Country2Str = "Norway";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Alexander";
                        break;
                    case 2:

                        Name2Str = "Bjørn";
                        break;
                    case 3:

                        Name2Str = "Daniel";
                        break;
                    case 4:

                        Name2Str = "Eirik";
                        break;
                    case 5:

                        Name2Str = "Erling";
                        break;
                    case 6:

                        Name2Str = "Egil";
                        break;
                    case 7:

                        Name2Str = "Finn";
                        break;
                    case 8:

                        Name2Str = "Erik";
                        break;
                    case 9:

                        Name2Str = "Anne";
                        break;
                    case 10:

                        Name2Str = "Brit";
                        break;
                    default:

                        Name2Str = "Camilla";
                        break;
                }
                break;
            // Roll 23. All names are ASCII and distinct. Trace: a country roll of 23 and a name
            // roll of 10 give Pakistan with the case 10 name.
            case 23:
                Country2Str = "Pakistan";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Waqar";
                        break;
                    case 2:

                        Name2Str = "Hassan";
                        break;
                    case 3:

                        Name2Str = "Zahid";
                        break;
                    case 4:

                        Name2Str = "Danial";
                        break;
                    case 5:

                        Name2Str = "Ahsan";
                        break;
                    case 6:

                        Name2Str = "Habib";
                        break;
                    case 7:

                        Name2Str = "Shehzad";
                        break;
                    case 8:

                        Name2Str = "Wajid";
                        break;
                    case 9:

                        Name2Str = "Azaz";
                        break;
                    case 10:

                        Name2Str = "Waqas";
                        break;
                    default:

                        Name2Str = "Abdul";
                        break;
                }
                break;
            // Roll 24. Case 2 contains ã. The inner roll is independent, so each of these eleven
            // names is 1 in 11 given Portugal.
            case 24:
                Country2Str = "Portugal";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Monteiro";
                        break;
                    case 2:

                        Name2Str = "Leitão";
                        break;
                    case 3:

                        Name2Str = "Bento";
                        break;
                    case 4:

                        Name2Str = "Pinto";
                        break;
                    case 5:

                        Name2Str = "Barboza";
                        break;
                    case 6:

                        Name2Str = "Rodrigues";
                        break;
                    case 7:

                        Name2Str = "Garcia";
                        break;
                    case 8:

                        Name2Str = "Teresa";
                        break;
                    case 9:

                        Name2Str = "Diana";
                        break;
                    case 10:

                        Name2Str = "Mendez";
                        break;
                    default:

                        Name2Str = "Rosinha";
                        break;
                }
                break;
            // Roll 25. Trace: a name roll of 7 sets the case 7 string. The country string is plain
            // ASCII, like most outer cases.
            case 25:
                Country2Str = "Russia";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Sasha";
                        break;
                    case 2:

                        Name2Str = "Natasha";
                        break;
                    case 3:

                        Name2Str = "Nikita";
                        break;
                    case 4:

                        Name2Str = "Tanya";
                        break;
                    case 5:

                        Name2Str = "Misha";
                        break;
                    case 6:

                        Name2Str = "Albert";
                        break;
                    case 7:

                        Name2Str = "Anatoly";
                        break;
                    case 8:

                        Name2Str = "Boris";
                        break;
                    case 9:

                        Name2Str = "Valery";
                        break;
                    case 10:

                        Name2Str = "Viktor";
                        break;
                    default:

                        Name2Str = "Arkady";
                        break;
                }
                break;
            // Roll 26. Cases 2, 3 and 5 carry acute accents. The case labels here are indented
            // differently, but they behave exactly as in the other branches.
            case 26:
                Country2Str = "Spain";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                        case 1:
                        Name2Str = "Santiago";
                        break;
                        case 2:

                        Name2Str = "Matías";
                        break;
                        case 3:

                        Name2Str = "Sebastián";
                        break;
                        case 4:

                        Name2Str = "Mateo";
                        break;
                        case 5:

                        Name2Str = "Nicolás";
                        break;
                        case 6:

                        Name2Str = "Diego";
                        break;
                        case 7:

                        Name2Str = "Isabella";
                        break;
                        case 8:

                        Name2Str = "Valentina";
                        break;
                        case 9:

                        Name2Str = "Camila";
                        break;
                        case 10:

                        Name2Str = "Valeria";
                        break;
                        default:

                        Name2Str = "Mariana";
                        break;
                }
                break;
            // Roll 27. Case 6 contains ü. Trace: a name roll of 6 selects that string, and a name
            // roll of 0 gives the default.
            case 27:
                Country2Str = "Switzerland";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {

                    case 1:
                        Name2Str = "Stahel";
                        break;
                    case 2:

                        Name2Str = "Blumer";
                        break;
                    case 3:

                        Name2Str = "Studer";
                        break;
                    case 4:

                        Name2Str = "Reber";
                        break;
                    case 5:

                        Name2Str = "Aklin";
                        break;
                    case 6:

                        Name2Str = "Rütschi";
                        break;
                    case 7:

                        Name2Str = "Laila";
                        break;
                    case 8:

                        Name2Str = "Anna";
                        break;
                    case 9:

                        Name2Str = "Marla";
                        break;
                    case 10:

                        Name2Str = "Sigg";
                        break;
                    default:

                        Name2Str = "Burri";
                        break;
                }
                break;
            // Roll 28. All strings are distinct. Each one is 1 in 11 given Turkey and 1 in 363
            // overall.
            case 28:
                Country2Str = "Turkey";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Yusuf";
                        break;
                    case 2:

                        Name2Str = "Eymen";
                        break;
                    case 3:

                        Name2Str = "Mustafa";
                        break;
                    case 4:

                        Name2Str = "Omer";
                        break;
                    case 5:

                        Name2Str = "Berat";
                        break;
                    case 6:

                        Name2Str = "Ayaz";
                        break;
                    case 7:

                        Name2Str = "Elif";
                        break;
                    case 8:

                        Name2Str = "Hiranur";
                        break;
                    case 9:

                        Name2Str = "Miray";
                        break;
                    case 10:

                        Name2Str = "Zehra";
                        break;
                    default:

                        Name2Str = "Ecrin";
                        break;
                }
                break;
            // Roll 29. This country string is an abbreviation rather than a full name, so code
            // matching on Country2Str has to use this exact text.
            case 29:
                Country2Str = "UAE";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Sultan";
                        break;
                    case 2:

                        Name2Str = "Fatima";
                        break;
                    case 3:

                        Name2Str = "Khalifa";
                        break;
                    case 4:

                        Name2Str = "Sheikh";
                        break;
                    case 5:

                        Name2Str = "Rashid";
                        break;
                    case 6:

                        Name2Str = "Maryam";
                        break;
                    case 7:

                        Name2Str = "Majed";
                        break;
                    case 8:

                        Name2Str = "Shamma";
                        break;
                    case 9:

                        Name2Str = "Khaled";
                        break;
                    case 10:

                        Name2Str = "Maitha";
                        break;
                    default:

                        Name2Str = "Latif";
                        break;
                }
                break;
            // Roll 30. A multi-word country string, like South Korea. Trace: a name roll of 5 sets
            // the case 5 string.
            case 30:
                Country2Str = "United Kingdom";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Bell";
                        break;
                    case 2:

                        Name2Str = "Moore";
                        break;
                    case 3:

                        Name2Str = "Carr";
                        break;
                    case 4:

                        Name2Str = "Hudson";
                        break;
                    case 5:

                        Name2Str = "Mccoy";
                        break;
                    case 6:

                        Name2Str = "Hopkins";
                        break;
                    case 7:

                        Name2Str = "Emilia";
                        break;
                    case 8:

                        Name2Str = "Rebecca";
                        break;
                    case 9:

                        Name2Str = "Alaysia";
                        break;
                    case 10:

                        Name2Str = "Alice";
                        break;
                    default:

                        Name2Str = "Ashley";
                        break;
                }
                break;
            // Roll 31. This list is repeated exactly in the outer default, so United States is
            // reached by country rolls 31 and 0: 2 in 33, about 6.1%, twice the odds of any other
            // country. Each of its names then has probability 2/363.
            case 31:
                Country2Str = "United States";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Michael";
                        break;
                    case 2:

                        Name2Str = "Joshua";
                        break;
                    case 3:

                        Name2Str = "Matthew";
                        break;
                    case 4:

                        Name2Str = "Andrew";
                        break;
                    case 5:

                        Name2Str = "Ryan";
                        break;
                    case 6:

                        Name2Str = "Jack";
                        break;
                    case 7:

                        Name2Str = "Rafael";
                        break;
                    case 8:

                        Name2Str = "Aria";
                        break;
                    case 9:

                        Name2Str = "Layla";
                        break;
                    case 10:

                        Name2Str = "Hannah";
                        break;
                    default:

                        Name2Str = "Stella";
                        break;
                }
                break;
            // Roll 32 is the highest value Random.Range(0, 33) can return, so this is the last
            // labelled country. Its names contain tone marks and, in most cases, a space.
            case 32:
                Country2Str = "China";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Ān Róng";
                        break;
                    case 2:

                        Name2Str = "Jié Lǐ";
                        break;
                    case 3:

                        Name2Str = "Hàn Róng";
                        break;
                    case 4:

                        Name2Str = "Xiū Bó";
                        break;
                    case 5:

                        Name2Str = "Jiàn Yì";
                        break;
                    case 6:

                        Name2Str = "Zhì Míng";
                        break;
                    case 7:

                        Name2Str = "Jūn Yí";
                        break;
                    case 8:

                        Name2Str = "Ān Nà";
                        break;
                    case 9:

                        Name2Str = "Bì Qǐ";
                        break;
                    case 10:

                        Name2Str = "Rú Yì";
                        break;
                    default:

                        Name2Str = "Měi";
                        break;
                }
                break;
            // Reached only by a country roll of 0, since 1 to 32 are all listed. It mirrors the
            // United States branch, so both lists have to be edited together, or the same country
            // will give different names depending on which roll picked it.
            default:
                Country2Str = "United States";
                User2NameCounter = Random.Range(0, 11);
                switch (User2NameCounter)
                {
                    case 1:
                        Name2Str = "Michael";
                        break;
                    case 2:

                        Name2Str = "Joshua";
                        break;
                    case 3:

                        Name2Str = "Matthew";
                        break;
                    case 4:

                        Name2Str = "Andrew";
                        break;
                    case 5:

                        Name2Str = "Ryan";
                        break;
                    case 6:

                        Name2Str = "Jack";
                        break;
                    case 7:

                        Name2Str = "Rafael";
                        break;
                    case 8:

                        Name2Str = "Aria";
                        break;
                    case 9:

                        Name2Str = "Layla";
                        break;
                    case 10:

                        Name2Str = "Hannah";
                        break;
                    default:

                        Name2Str = "Stella";
                        break;
                }
                // Closes the fallback branch; after this, Country2Str, Name2Str and both counters
                // reflect the latest rolls.
                break;
        }
    }
}
