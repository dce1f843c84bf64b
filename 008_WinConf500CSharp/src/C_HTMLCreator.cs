/*
 * Builds an HTML 4.0 page as text from separate pieces: GetBanner writes the doctype, the opening
 * HTML tag, a windows-1251 charset meta tag and the head with the title, and the caller then adds
 * GetBodyStart, any mix of headers, line breaks, rules and tables, and finally GetBodyEnd. None of
 * the methods keep state, so the order of that assembly rests entirely with the caller. Caption,
 * title and cell texts go into the markup as given.
 */
using System;
using System.Linq;
using System.Text;

namespace WinConf500_CSharp
{
    public class C_HTMLCreator
    {
        /// <summary>
        /// The StringBuilder is returned so the caller can keep appending the body to the same
        /// buffer.
        /// </summary>
        public static StringBuilder GetBanner(String title_)
        {
            StringBuilder ret_ = new StringBuilder();

            ret_.AppendLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0//EN\">");

            ret_.AppendLine("<HTML>");
            ret_.AppendLine("<META http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1251\">");

            ret_.AppendLine("<HEAD>");
            ret_.AppendLine("<TITLE>" + title_ + "</TITLE>");
            ret_.AppendLine("</HEAD>");

            return ret_;
        }

        public static string GetBodyStart()
        {
            return "<BODY LANG=\"ru-RU\">";
        }

        /// <summary>
        /// Closes both BODY and HTML, so it belongs at the very end, after GetBanner and
        /// GetBodyStart.
        /// </summary>
        public static string GetBodyEnd()
        {
            return "</BODY></HTML>";

        }

        public static String GetHeader(String header_, E_HEADER_SIZE hS_)
        {
            StringBuilder ret_ = new StringBuilder();

            // The enum member's name becomes the tag name on both sides, so the header level
            // depends only on how the members of E_HEADER_SIZE are spelled.
            ret_.Append("<" + hS_.ToString() + ">" + header_ + "</" + hS_.ToString() + ">");

            return ret_.ToString();
        }

        public static String GetBR(int numOfBr_)
        {
            StringBuilder ret_ = new StringBuilder();

            // A count of zero or less skips the loop and yields an empty string.
            for (int i = 0; i < numOfBr_; i++)
            {
                ret_.Append("<BR>");
            }
            return ret_.ToString();
        }

        public static String GetHR()
        {
            return "<HR>";
        }

        public static StringBuilder GetTable(String caption_, String[] titleArr_, String[,] sourceArr_, E_HorizontalAlign horAlign_)
        {
            // The single | evaluates both null checks before either array is used.
            if (titleArr_ == null | sourceArr_ == null)
            {
                throw (new System.ApplicationException("Ошибка входных данных в ф-ции  C_HTMLCreator.GetTable (один их входных массивов == null)."));
            }

            if (sourceArr_.Rank != 2)
            {
                throw (new System.ApplicationException("В ф-цию C_HTMLCreator.GetTable передан НЕ двумерный массив в качестве исходного."));
            }

            int numOfColumns_ = sourceArr_.GetLength(1);
            // Rows come from the total element count, e.g. a 3x4 array has Length 12 and
            // GetLength(1) 4, giving 12 / 4 = 3 rows.
            int numOfRows_ = sourceArr_.Length / numOfColumns_;
            // There must be exactly one title per column, because the header row below indexes
            // titleArr_ by column.
            if (titleArr_.Length != numOfColumns_)
            {
                throw (new System.ApplicationException("Несовпадение длины массива заголовков столбцов и кол-ва столбцов в параметрах ф-ции C_HTMLCreator.GetTable."));
            }
                
            StringBuilder ret_ = new StringBuilder();
            ret_.AppendLine("<TABLE BORDER=1 CELLSPACING=1 cellpadding=2>");

            //--- Формируем подпись таблицы
            ret_.AppendLine("<CAPTION>" + caption_ + "</CAPTION>");

            //--- Формируем 1-ю строку (заголовок)
            ret_.AppendLine("<TR>");
            for (int i = 0; i < numOfColumns_; i++)
            {
                ret_.AppendLine("<TH ALIGN=CENTER>" + titleArr_[i] + "</TH>");
            }
            ret_.AppendLine("</TR>");

            //--- Формируем содержание таблицы
            for (int j = 0; j < numOfRows_; j++)
            {
                ret_.AppendLine("<TR>");
                for (int i = 0; i < numOfColumns_; i++)
                {
                    // An empty or null cell is written as a lone <BR> instead of empty TD content.
                    if (sourceArr_[j, i] == "" | sourceArr_[j, i] == null)
                    {
                        // The same alignment, taken from the enum member name, is applied to every
                        // data cell, while the header cells are always centered.
                        ret_.AppendLine("<TD ALIGN=" + horAlign_.ToString() + "><BR></TD>");
                    }
                    else
                    {
                        ret_.AppendLine("<TD ALIGN=" + horAlign_.ToString() + ">" + sourceArr_[j, i] + "</TD>");
                    }
                    
                }
                ret_.AppendLine("</TR>");

            }
            ret_.AppendLine("</TABLE>");

            return ret_;
        }
    }
}
