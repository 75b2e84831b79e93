/*
 * Detects and masks listed offensive words in user text. A line-break separated word list is split
 * once into a static list. IsDirty splits the text on spaces and punctuation and reports whether
 * any piece equals a listed word, ignoring case. ReplaceDirtyWords walks the same pieces by offset
 * and overwrites each dirty piece in place with asterisks of the same length. Matching is by whole
 * piece, so a listed word inside a longer word is not caught.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityUtils;

namespace Assets.Scripts.Utils
{
    public static class DirtyWordService
    {
        /// <summary>
        /// Word list with one entry per CRLF-terminated line; because the last entry also ends in
        /// CRLF, splitting it leaves one empty entry at the end of the list.
        /// </summary>
        private const string DirtyWordsString = "anus\r\narse\r\narsehole\r\nass\r\nass-hat\r\nass-pirate\r\nassbag\r\nassbandit\r\nassbanger\r\nassbite\r\nassclown\r\nasscock\r\nasscracker\r\nasses\r\nassface\r\nassfuck\r\nassfucker\r\nassgoblin\r\nasshat\r\nasshead\r\nasshole\r\nasshopper\r\nassjacker\r\nasslick\r\nasslicker\r\nassmonkey\r\nassmunch\r\nassmuncher\r\nassnigger\r\nasspirate\r\nassshit\r\nassshole\r\nasssucker\r\nasswad\r\nasswipe\r\nbampot\r\nbastard\r\nbeaner\r\nbitch\r\nbitchass\r\nbitches\r\nbitchtits\r\nbitchy\r\nblow job\r\nblowjob\r\nbollocks\r\nbollox\r\nboner\r\nbrotherfucker\r\nbullshit\r\nbumblefuck\r\nbutt plug\r\nbutt-pirate\r\nbuttfucka\r\nbuttfucker\r\ncamel toe\r\ncarpetmuncher\r\nchinc\r\nchink\r\nchoad\r\nchode\r\nclit\r\nclitface\r\nclitfuck\r\nclusterfuck\r\ncock\r\ncockass\r\ncockbite\r\ncockburger\r\ncockface\r\ncockfucker\r\ncockhead\r\ncockjockey\r\ncockknoker\r\ncockmaster\r\ncockmongler\r\ncockmongruel\r\ncockmonkey\r\ncockmuncher\r\ncocknose\r\ncocknugget\r\ncockshit\r\ncocksmith\r\ncocksmoker\r\ncocksucker\r\ncoochie\r\ncoochy\r\ncoon\r\ncooter\r\ncracker\r\ncum\r\ncumbubble\r\ncumdumpster\r\ncumguzzler\r\ncumjockey\r\ncumslut\r\ncumtart\r\ncunnie\r\ncunnilingus\r\ncunt\r\ncuntface\r\ncunthole\r\ncuntlicker\r\ncuntrag\r\ncuntslut\r\ndago\r\ndamn\r\ndeggo\r\ndick\r\ndickbag\r\ndickbeaters\r\ndickface\r\ndickfuck\r\ndickfucker\r\ndickhead\r\ndickhole\r\ndickjuice\r\ndickmilk\r\ndickmonger\r\ndicks\r\ndickslap\r\ndicksucker\r\ndickwad\r\ndickweasel\r\ndickweed\r\ndickwod\r\ndike\r\ndildo\r\ndipshit\r\ndoochbag\r\ndookie\r\ndouche\r\ndouche-fag\r\ndouchebag\r\ndouchewaffle\r\ndumass\r\ndumb ass\r\ndumbass\r\ndumbfuck\r\ndumbshit\r\ndumshit\r\ndyke\r\nfag\r\nfagbag\r\nfagfucker\r\nfaggit\r\nfaggot\r\nfaggotcock\r\nfagtard\r\nfatass\r\nfellatio\r\nfeltch\r\nflamer\r\nfuck\r\nfuckass\r\nfuckbag\r\nfuckboy\r\nfuckbrain\r\nfuckbutt\r\nfucked\r\nfucker\r\nfuckersucker\r\nfuckface\r\nfuckhead\r\nfuckhole\r\nfuckin\r\nfucking\r\nfucknut\r\nfucknutt\r\nfuckoff\r\nfucks\r\nfuckstick\r\nfucktard\r\nfuckup\r\nfuckwad\r\nfuckwit\r\nfuckwitt\r\nfudgepacker\r\ngay\r\ngayass\r\ngaybob\r\ngaydo\r\ngayfuck\r\ngayfuckist\r\ngaylord\r\ngaytard\r\ngaywad\r\ngoddamn\r\ngoddamnit\r\ngooch\r\ngook\r\ngringo\r\nguido\r\nhandjob\r\nhard on\r\nheeb\r\nhell\r\nho\r\nhoe\r\nhomo\r\nhomodumbshit\r\nhonkey\r\nhumping\r\njackass\r\njap\r\njerk off\r\njigaboo\r\njizz\r\njungle bunny\r\njunglebunny\r\nkike\r\nkooch\r\nkootch\r\nkunt\r\nkyke\r\nlesbian\r\nlesbo\r\nlezzie\r\nmcfagget\r\nmick\r\nminge\r\nmothafucka\r\nmotherfucker\r\nmotherfucking\r\nmuff\r\nmuffdiver\r\nmunging\r\nnegro\r\nnigga\r\nnigger\r\nniggers\r\nniglet\r\nnut sack\r\nnutsack\r\npaki\r\npanooch\r\npecker\r\npeckerhead\r\npenis\r\npenisfucker\r\npenispuffer\r\npiss\r\npissed\r\npissed off\r\npissflaps\r\npolesmoker\r\npollock\r\npoon\r\npoonani\r\npoonany\r\npoontang\r\nporch monkey\r\nporchmonkey\r\nprick\r\npunanny\r\npunta\r\npussies\r\npussy\r\npussylicking\r\nputo\r\nqueef\r\nqueer\r\nqueerbait\r\nqueerhole\r\nrenob\r\nrimjob\r\nruski\r\nsand nigger\r\nsandnigger\r\nschlong\r\nscrote\r\nshit\r\nshitass\r\nshitbag\r\nshitbagger\r\nshitbrains\r\nshitbreath\r\nshitcunt\r\nshitdick\r\nshitface\r\nshitfaced\r\nshithead\r\nshithole\r\nshithouse\r\nshitspitter\r\nshitstain\r\nshitter\r\nshittiest\r\nshitting\r\nshitty\r\nshiz\r\nshiznit\r\nskank\r\nskeet\r\nskullfuck\r\nslut\r\nslutbag\r\nsmeg\r\nsnatch\r\nspic\r\nspick\r\nsplooge\r\ntard\r\ntesticle\r\nthundercunt\r\ntit\r\ntitfuck\r\ntits\r\ntittyfuck\r\ntwat\r\ntwatlips\r\ntwats\r\ntwatwaffle\r\nunclefucker\r\nva-j-j\r\nvag\r\nvagina\r\nvjayjay\r\nwank\r\nwetback\r\nwhore\r\nwhorebag\r\nwhoreface\r\nwop\r\n";
        private const char SymbolToHideDirtyWord = '*';
        
        /// <summary>
        /// Built once when the class is first used; DirtyWordsString is a constant, so it is
        /// already available here whatever the field order.
        /// </summary>
        private static readonly List<string> DirtyWords = GetDirtyWords();
        /// <summary>
        /// Every character here ends a word; two separators in a row produce an empty piece, which
        /// IsDirty skips.
        /// </summary>
        private static readonly char[] WordSeparators = new[] { ' ', '_', '.', ',', '-', ':', '?', '!', ';', '"', '\'', '(', ')' };

        /// <summary>
        /// Pairs every piece with every listed word and compares them whole and case-insensitively.
        /// For "Well, DAMN!" the pieces are "Well", "", "DAMN" and "", and "DAMN" matches. The
        /// empty-piece check keeps empty pieces from matching the list's trailing empty entry, so
        /// an empty string or text made only of separators is not dirty.
        /// </summary>
        public static bool IsDirty(this string text)
        {
            var words = text.Split(WordSeparators);
            return words
                .SelectMany(word => DirtyWords, (word, dirtyWord) => new {word, dirtyWord})
                .Where(a => !string.IsNullOrEmpty(a.word) && a.word.Equals(a.dirtyWord, StringComparison.OrdinalIgnoreCase))
                .Select(a => a.word)
                .Any();
        }

        public static string ReplaceDirtyWords(this string text)
        {
            var words = text.Split(WordSeparators);
            // The mask is as long as the word it replaces, so the builder keeps the text's length
            // and every later start offset stays valid.
            var result = new StringBuilder(text);
            // Each piece is followed by exactly one separator, so start walks the text piece by piece.
            var start = 0;
            foreach (var word in words)
            {
                // IsDirty re-splits the piece, but a piece holds no separators, so this tests
                // exactly that one word.
                if (word.IsDirty())
                {
                    // Masks the word itself where it stands between separators.
                    result.Remove(start, word.Length).Insert(start, GetHiddenString(word, SymbolToHideDirtyWord));
                }
                // Steps over the word and the one separator after it. In "hi, damn" the pieces
                // "hi", "" and "damn" start at 0, 3 and 4, so positions 4 to 7 are masked, giving
                // "hi, ****". After the last piece start runs past the end, but the loop stops
                // there.
                start += word.Length + 1;
            }
            return result.ToString();
        }

        private static List<string> GetDirtyWords()
        {
            var wordList = new List<string>();
            // Turns each CRLF into '|' so a single-character split yields the entries; no entry
            // contains '|', so none is cut apart.
            var words = DirtyWordsString.Replace("\r\n", "|").Split('|');
            wordList.AddRange(words);
            return wordList;
        }

        /// <summary>
        /// Returns hiddenChar repeated textToHide.Length times, so "damn" gives "****" and an empty
        /// input gives an empty string.
        /// </summary>
        private static string GetHiddenString(string textToHide, char hiddenChar)
        {
            var sb = new StringBuilder(textToHide.Length);
            for (var i = 0; i < textToHide.Length; i++)
            {
                sb.Append(hiddenChar);
            }

            return sb.ToString();
        }
    }
}
