/*
 * Cleans up field text by its prefix code, picks the working subset number, rewrites certain byte
 * values in the shared input string, and disposes the object. LowerBlockVerify works only on its
 * arguments. It reads the first three or four characters of ai, keeps the characters of data that
 * the matching rule allows, appends them to supportedString, and then fixes the length with zero
 * padding and truncation. DetectSubset and ComplementAndSubstitute work through instance state:
 * the first writes m_nCurrentSubset as 0, 1 or 2, and the second takes a subset number in that
 * same range and may overwrite one character of m_inputString. Dispose runs ReleaseResources
 * before handing off to the base class.
 */
using System;
using System.Windows.Forms;

namespace ZentaRix.SmartCodeDeveloper
{
    public partial class CUCCEAN128 : CBarcode
    {
        /// <summary>
        /// Returns supportedString with the allowed characters of data appended. The result is then
        /// left-padded with '0' up to a minimum length and cut to a maximum length, and both limits
        /// come from the prefix of ai. The limits apply to the whole result, including anything
        /// supportedString held on entry, so non-empty starting text uses up part of the length
        /// allowance. When no prefix matches, supportedString comes back unchanged and data is
        /// never read. A null ai throws at the first Length check. A null data throws only once a
        /// branch has matched.
        /// </summary>
        private string LowerBlockVerify(string ai, string data, string supportedString)
        {
            // Each test checks the length before calling Substring, so a short ai cannot make
            // Substring throw. Only the prefix is compared, so an ai such as "2421" also takes
            // this branch. No prefix tested here starts with another one, so any ai matches at
            // most one branch and reordering the branches would not change the result.
            if (ai.Length >= 3 && ai.Substring(0, 3).Equals("242"))
            {
                // Branch for "242": digits only, at most 6 characters, no padding.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    // Anything that is not an ASCII digit, including spaces and separators, is
                    // silently dropped rather than rejected.
                    if (((data[i] <= '9') && (data[i] >= '0')))
                    {
                        // Inserting at supportedString.Length appends the single character.
                        // Strings are immutable, so each kept character builds a new string.
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length > 6))
                {
                    // Remove(6, Length - 6) keeps the first six characters. For example, an empty
                    // supportedString and data "12-34-567" filter to "1234567", which is cut to
                    // "123456".
                    supportedString = supportedString.Remove(6, (supportedString.Length - 6));
                }
            }
            else if ((ai.Length >= 3 && ai.Substring(0, 3).Equals("253")))
            {
                // Branch for "253": digits only, left-padded to at least 13 characters and cut to
                // at most 30.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 13))
                {
                    // The loop starts at 13 - Length and counts down to 1, inserting one '0' at
                    // index 0 on each pass. That adds exactly the missing number of zeros, so
                    // "12345" gains 8 zeros and becomes "0000000012345".
                    for (i = (13 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                // Truncation runs after padding, so the result is 13 to 30 characters long. With
                // an empty supportedString, data containing no digits still produces thirteen
                // zeros.
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 3 && ai.Substring(0, 3).Equals("254")))
            {
                // Branch for "254": a wider character set, at most 20 characters, and no padding,
                // so the result can be empty.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    // Accepts ASCII digits, ASCII letters of either case, and the punctuation
                    // marks . ; , - / and :. Every other character, such as a space, '#', or an
                    // accented letter, is skipped.
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length > 20))
                {
                    // Keeps the first 20 characters. For example, 25 accepted characters lose
                    // their last 5.
                    supportedString = supportedString.Remove(20, (supportedString.Length - 20));
                }
            }
            else if ((ai.Length >= 3 && ai.Substring(0, 3).Equals("390")))
            {
                // Branch for "390": digits only, at most 15, and no padding, so data with no
                // digits returns supportedString as it came in.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length > 15))
                {
                    // Cuts anything past the 15th character.
                    supportedString = supportedString.Remove(15, (supportedString.Length - 15));
                }
            }
            else if ((ai.Length >= 3 && ai.Substring(0, 3).Equals("391")))
            {
                // Branch for "391": digits only, padded to at least 3 and cut to at most 18.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    // Adds 3 - Length leading zeros, so "7" becomes "007" and an empty result
                    // becomes "000".
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 18))
                {
                    // Applied after padding, so the length ends up between 3 and 18.
                    supportedString = supportedString.Remove(18, (supportedString.Length - 18));
                }
            }
            else if ((ai.Length >= 3 && ai.Substring(0, 3).Equals("392")))
            {
                // Branch for "392": follows the same digit filter and 15-character cap as the
                // "390" branch, without padding.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length > 15))
                {
                    supportedString = supportedString.Remove(15, (supportedString.Length - 15));
                }
            }
            else if ((ai.Length >= 3 && ai.Substring(0, 3).Equals("393")))
            {
                // Branch for "393": follows the same rule as "391", with at least 3 digits after
                // zero padding and at most 18.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    // Pads short results on the left, so "42" becomes "042".
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 18))
                {
                    supportedString = supportedString.Remove(18, (supportedString.Length - 18));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("8110")))
            {
                // Branch for "8110": accepts the same letters, digits and punctuation as the "254"
                // branch, at most 30 characters, with no padding.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length > 30))
                {
                    // Keeps the first 30 accepted characters.
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7001")))
            {
                // Branch for "7001": digits only. Padding and truncation together make the result
                // exactly 13 characters long.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 13))
                {
                    // "123" gains ten leading zeros and becomes "0000000000123".
                    for (i = (13 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 13))
                {
                    // Only reached when there are more than 13 digits, for example 20 digits, of
                    // which the first 13 are kept. After this step the length is always 13.
                    supportedString = supportedString.Remove(13, (supportedString.Length - 13));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7002")))
            {
                // Branch for "7002": letters, digits and the listed punctuation, at most 30
                // characters, with no padding.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7003")))
            {
                // Branch for "7003": digits only, fixed at exactly 10 characters.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 10))
                {
                    // "98765" gains five leading zeros and becomes "0000098765".
                    for (i = (10 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 10))
                {
                    // Cuts longer digit runs to their first 10 characters, so the length is always
                    // 10 from here on.
                    supportedString = supportedString.Remove(10, (supportedString.Length - 10));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7004")))
            {
                // Branch for "7004": digits only, at most 4, with no padding. For example, data
                // "12/345" becomes "1234".
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if (((data[i] <= '9') 
                     && (data[i] >= '0')))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length > 4))
                {
                    supportedString = supportedString.Remove(4, (supportedString.Length - 4));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7030")))
            {
                // Branch for "7030": letters, digits and the listed punctuation, padded with zeros
                // to at least 3 characters and cut to at most 30.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    // Padding adds zeros even in front of letters, so "A1" becomes "0A1".
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    // Runs after padding, so the result is 3 to 30 characters long.
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7031")))
            {
                // Branch for "7031": same filter, 3-character zero padding and 30-character cap as
                // the "7030" branch.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7032")))
            {
                // Branch for "7032": same rule as "7030", with letters, digits and punctuation,
                // padded to 3 and capped at 30.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7033")))
            {
                // Branch for "7033": same rule as "7030".
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7034")))
            {
                // Branch for "7034": same rule as "7030".
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7035")))
            {
                // Branch for "7035": same rule as "7030".
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7036")))
            {
                // Branch for "7036": same rule as "7030".
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7037")))
            {
                // Branch for "7037": same rule as "7030".
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7038")))
            {
                // Branch for "7038": same rule as "7030".
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            else if ((ai.Length >= 4 && ai.Substring(0, 4).Equals("7039")))
            {
                // Branch for "7039": same rule as "7030", and the last prefix tested. Any other ai
                // falls through with supportedString unchanged.
                int i;
                for (i = 0; (i < data.Length); i = (i + 1))
                {
                    if ((((data[i] <= '9') 
                          && (data[i] >= '0')) 
                         || (((data[i] <= 'z') 
                              && (data[i] >= 'a')) 
                             || (((data[i] <= 'Z') 
                                  && (data[i] >= 'A')) 
                                 || ((((data[i] == '.') 
                                       || ((data[i] == ';') 
                                           || ((data[i] == ',') 
                                               || ((data[i] == '-') 
                                                   || ((data[i] == '/') 
                                                       || (data[i] == ':'))))))) 
                                      || (data[i] == '.'))))))
                    {
                        supportedString = supportedString.Insert(supportedString.Length, data.Substring(i, 1));
                    }
                }
                if ((supportedString.Length < 3))
                {
                    for (i = (3 - supportedString.Length); (i > 0); i = (i - 1))
                    {
                        supportedString = supportedString.Insert(0, "0");
                    }
                }
                if ((supportedString.Length > 30))
                {
                    supportedString = supportedString.Remove(30, (supportedString.Length - 30));
                }
            }
            // Every branch and the no-match case reach this single return. No field is read or
            // written along the way.
            return supportedString;
        }
        /// <summary>
        /// Sets the shared field m_nCurrentSubset to 2 when CheckForSubsetC returns 1. Otherwise it
        /// sets 0 or 1 by comparing what CountForSubset returns for 1 and for 0.
        /// </summary>
        private void DetectSubset()
        {
            int nCountForTableB;
            int nCountForTableA;
            // When this test passes, the two CountForSubset calls are skipped entirely.
            if ((CheckForSubsetC() == 1))
            {
                m_nCurrentSubset = 2;
            }
            else
            {
                // Both counts are taken before the comparison, and each is a separate call with
                // argument 0 or 1.
                nCountForTableA = CountForSubset(0);
                nCountForTableB = CountForSubset(1);
                // The comparison is strict. If CountForSubset(1) returns more than
                // CountForSubset(0), the subset becomes 0. A tie or a larger CountForSubset(0)
                // gives 1. For example, counts of 3 for argument 0 and 5 for argument 1 give 0,
                // and 4 and 4 give 1.
                if ((nCountForTableB > nCountForTableA))
                {
                    m_nCurrentSubset = 0;
                }
                else
                {
                    m_nCurrentSubset = 1;
                }
            }
        }
        /// <summary>
        /// Reduces nTemp2 to its low byte. For four byte values it writes a replacement code both
        /// into nTemp2, which goes back to the caller through ref, and at nCharacterPosition in
        /// m_inputString, so the two stay in step. The replacement depends on nCurrentSubset: 208
        /// becomes 202 in subsets 0, 1 and 2; 209 becomes 197 and 210 becomes 196 in subsets 0 and
        /// 1; 211 becomes 201 in subset 0 and 200 in subset 1. Any other value or subset only masks
        /// nTemp2 and leaves m_inputString alone.
        /// </summary>
        private void ComplementAndSubstitute(ref int nTemp2, int nCharacterPosition, int nCurrentSubset)
        {
            // Masking keeps the value in 0..255. For example, 464 (0x1D0) becomes 208 and then
            // takes the first path, and -1 becomes 255, which matches no case.
            nTemp2 = (nTemp2 & 255);
            if ((nTemp2 == 208))
            {
                if ((nCurrentSubset == 0))
                {
                    string strTemp1;
                    nTemp2 = 202;
                    // strTemp1 has exactly nCharacterPosition characters, so Length below is the
                    // count from that position to the end of the string.
                    strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                    int Length = (m_inputString.Length - strTemp1.Length);
                    // Substring(nCharacterPosition + 1, Length - 1) is everything after the
                    // replaced character, so the string keeps its length. For a 4-character string
                    // and position 2, the result is characters 0 and 1, then (char)202, then
                    // character 3. nCharacterPosition must be in 0..m_inputString.Length - 1. At
                    // the last index the tail is empty, and outside that range Substring throws
                    // ArgumentOutOfRangeException.
                    m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(202)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                }
                else
                {
                    if ((nCurrentSubset == 1))
                    {
                        string strTemp1;
                        nTemp2 = 202;
                        strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                        int Length = (m_inputString.Length - strTemp1.Length);
                        m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(202)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                    }
                    else
                    {
                        // Subset 2 is handled for 208 only. For 209, 210 and 211, a subset of 2
                        // leaves both nTemp2 and m_inputString as they were after masking.
                        if ((nCurrentSubset == 2))
                        {
                            string strTemp1;
                            nTemp2 = 202;
                            strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                            int Length = (m_inputString.Length - strTemp1.Length);
                            m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(202)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                        }
                    }
                }
            }
            else
            {
                // 209 is replaced in subsets 0 and 1 only, with the same splice as above but
                // writing 197.
                if ((nTemp2 == 209))
                {
                    if ((nCurrentSubset == 0))
                    {
                        string strTemp1;
                        nTemp2 = 197;
                        strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                        int Length = (m_inputString.Length - strTemp1.Length);
                        m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(197)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                    }
                    else
                    {
                        if ((nCurrentSubset == 1))
                        {
                            string strTemp1;
                            nTemp2 = 197;
                            strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                            int Length = (m_inputString.Length - strTemp1.Length);
                            m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(197)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                        }
                    }
                }
                else
                {
                    // 210 is replaced in subsets 0 and 1 only, writing 196.
                    if ((nTemp2 == 210))
                    {
                        if ((nCurrentSubset == 0))
                        {
                            string strTemp1;
                            nTemp2 = 196;
                            strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                            int Length = (m_inputString.Length - strTemp1.Length);
                            m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(196)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                        }
                        else
                        {
                            if ((nCurrentSubset == 1))
                            {
                                string strTemp1;
                                nTemp2 = 196;
                                strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                                int Length = (m_inputString.Length - strTemp1.Length);
                                m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(196)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                            }
                        }
                    }
                    else
                    {
                        // 211 is the one value whose replacement differs by subset. The two
                        // branches below write different codes.
                        if ((nTemp2 == 211))
                        {
                            if ((nCurrentSubset == 0))
                            {
                                string strTemp1;
                                // In subset 0, 211 becomes 201.
                                nTemp2 = 201;
                                strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                                int Length = (m_inputString.Length - strTemp1.Length);
                                m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(201)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                            }
                            else
                            {
                                if ((nCurrentSubset == 1))
                                {
                                    string strTemp1;
                                    // In subset 1, 211 becomes 200, one less than in subset 0.
                                    nTemp2 = 200;
                                    strTemp1 = m_inputString.Substring(0, nCharacterPosition);
                                    int Length = (m_inputString.Length - strTemp1.Length);
                                    m_inputString = (m_inputString.Substring(0, nCharacterPosition) + ((char)(200)) + m_inputString.Substring((nCharacterPosition + 1), (Length - 1)));
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Dispose calls this inside a try on its disposing path, so anything added here that
        /// throws still lets base.Dispose(true) run.
        /// </summary>
        private void ReleaseResources()
        {
        }
        /// <summary>
        /// When disposing is true, ReleaseResources runs first and base.Dispose(true) follows in a
        /// finally block. When it is false, only base.Dispose(false) runs. The
        /// MarshalAs(UnmanagedType.U1) attribute marshals the bool parameter as a one-byte value.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    // Runs even if ReleaseResources throws, so the base class still finishes its
                    // cleanup. The exception then continues to propagate to the caller.
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false, ReleaseResources is not called, and the base class does
                // its own work for that path.
                base.Dispose(false);
            }
        }


    }
}
