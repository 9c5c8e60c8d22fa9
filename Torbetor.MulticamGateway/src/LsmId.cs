/*
 * Holds an LSM identifier made of page, bank and clip numbers from 1 to 10 plus a camera letter,
 * and converts it to and from a four-character text form. Create parses the text with a regex and
 * maps the digit 0 to 10, while ToString maps 10 back to 0. For example, "305B" becomes Page 3,
 * Bank 10, Clip 5, Camera B, and it prints again as "305B".
 */
using System;
using System.Text.RegularExpressions;

namespace Torbetor.MulticamGateway
{
    public class LsmId
    {
        private int _page;
        private int _bank;
        private int _clip;
        private char _camera;

        public int Page
        {
            get { return _page; }
            set
            {
                // Ten is the largest value because the text form writes it as the digit 0.
                if (value < 1 || value > 10)
                {
                    throw new ArgumentException("Invalid page value [1-10]");
                }
                else
                {
                    _page = value;
                }
            }
        }

        public int Bank
        {
            get { return _bank; }
            set
            {
                if (value < 1 || value > 10)
                {
                    throw new ArgumentException("Invalid bank value [1-10]");
                }
                else
                {
                    _bank = value;
                }
            }
        }

        public int Clip
        {
            get { return _clip; }
            set
            {
                if (value < 1 || value > 10)
                {
                    throw new ArgumentException("Invalid clip value [1-10]");
                }
                else
                {
                    _clip = value;
                }
            }
        }

        public char Camera
        {
            get { return _camera; }
            set
            {
                // Accepts the twelve letters A to L and the three letters X to Z, the same set as
                // the camera group of the regex.
                if ((value >= 'A' && value <= 'L') || (value >= 'X' && value <= 'Z'))
                {
                    _camera = value;
                }
                else
                {
                    throw new ArgumentException("Invalid camera value [A-L, X-Z]");
                }
            }
        }

        /// <summary>
        /// Two ids are equal only when all four parts match. Any object that is not an LsmId,
        /// including null, is unequal.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            LsmId other = obj as LsmId;

            if (other == null)
            {
                return false;
            }
            else if (this.Page != other.Page || this.Bank != other.Bank || this.Clip != other.Clip || this.Camera != other.Camera)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            // Modulo 10 turns 10 into 0 so that each part fits in one digit. Values 1 to 9 stay
            // unchanged.
            int p = Page % 10;
            int b = Bank % 10;
            int c = Clip % 10;            

            return p.ToString() + b.ToString() + c.ToString() + Camera.ToString();
        }

        public static LsmId Create(string input)
        {
            Match m = _lsmIdRegex.Match(input);
            if (!m.Success)
                throw new FormatException("Invalid LSM id: " + input);

            LsmId id = new LsmId();

            int page = Int32.Parse(m.Groups["Page"].Value);
            // The digit 0 stands for 10. The setter then checks the range, which digits 1 to 9 and
            // the mapped 10 always pass.
            id.Page = page == 0 ? 10 : page;

            int bank = Int32.Parse(m.Groups["Bank"].Value);
            id.Bank = bank == 0 ? 10 : bank;

            int clip = Int32.Parse(m.Groups["Clip"].Value);
            id.Clip = clip == 0 ? 10 : clip;

            id.Camera = Char.Parse(m.Groups["Camera"].Value);

            return id;
        }

        /// <summary>
        /// The anchors make the whole input match exactly three digits followed by one camera
        /// letter. Lowercase letters or extra characters fail the match.
        /// </summary>
        private static Regex _lsmIdRegex = new Regex("^(?<Page>[0-9])(?<Bank>[0-9])(?<Clip>[0-9])(?<Camera>[A-LX-Z])$", RegexOptions.Compiled);
    }
}
