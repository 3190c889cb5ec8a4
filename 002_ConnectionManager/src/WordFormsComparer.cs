/*
 * Defines which word-form indexes are displayed for each pair of language and part of speech, and
 * in what order. GetWordFormsIds holds the table. NeedShow filters against it, AddDummyForms pads
 * a form list with "-" for listed indexes that are missing, and Compare sorts indexes by their
 * position in it. Combinations absent from the table get an empty list, so none of their forms
 * pass NeedShow.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Soldevio;
using Soldevio.ED;
using Soldevio.Data;

namespace ConnectionManager
{
    /// <summary>
    /// Класс-компаратор, содержит полный список возможных словоформ и при сравнении выдает позицию словоформ в списке 
    /// </summary>
    public class WordFormsComparer : IComparer<int>
    {
        /// <summary>
        /// Holds the ordered form indexes for one language and part of speech; a position in this
        /// list is the sort key.
        /// </summary>
        List<int> _set;

        /// <summary>
        /// Конструктор, создает список возможных словоформ с учетом языка и части речи
        /// </summary>
        /// <param name="lang">Язык</param>
        /// <param name="psp">Часть речи</param>
        public WordFormsComparer(Slid lang, PartOfSpeech psp)
        {
            // The list for RUS ADJ is 0, 12, 13, 4. Sorting then puts form 4 last, even though its
            // number is lower.
            var ids = GetWordFormsIds(psp, lang);
            if (ids != null)
            {
                this._set = ids.ToList();
            }
        }

        #region IComparer<int> Members

        /// <summary>
        /// Orders by list position, not by numeric value. Indexes absent from the list all get
        /// position -1, so they sort before listed ones and tie with each other.
        /// </summary>
        public int Compare(int x, int y)
        {
            if (_set == null)
            {
                return x.CompareTo(y);
            }
            // Example for RUS VERB (0, 26, 65): Compare(65, 26) compares positions 2 and 1 and
            // returns a positive value.
            return _set.IndexOf(x).CompareTo(_set.IndexOf(y));
        }

        /// <summary>
        /// The array order is the display order. Pairs sharing a case label, such as NOUN and VERB
        /// for FRA, ITA and SPA, use the same list.
        /// </summary>
        public static int[] GetWordFormsIds(PartOfSpeech psp, Slid lang)
        {
            switch (lang)
            {
                case Slid.RUS:
                    switch (psp)
                    {
                        case PartOfSpeech.NOUN:
                            return new int[] { 0, 6 };
                        case PartOfSpeech.VERB:
                            return new int[] { 0, 26, 65 };
                        case PartOfSpeech.ADJ:
                            return new int[] { 0, 12, 13, 4 };
                        case PartOfSpeech.ADV:
                            return new int[] { 0, 1, 2, 5, 6 };

                    }
                    break;
                case Slid.ENG:
                    switch (psp)
                    {
                        case PartOfSpeech.NOUN:
                            return new int[] { 0, 1 };
                        case PartOfSpeech.VERB:
                            return new int[] { 0, 1, 2 };
                        case PartOfSpeech.ADJ:
                            return new int[] { 0, 4, 6, 7, 2 };

                    }
                    break;
                case Slid.GER:
                    switch (psp)
                    {
                        case PartOfSpeech.NOUN:
                            return new int[] { 0, 4 };
                        case PartOfSpeech.ADJ:
                            return new int[] { 28, 6, 2, 13 };

                    }
                    break;
                case Slid.FRA:
                    switch (psp)
                    {
                        case PartOfSpeech.NOUN:
                        case PartOfSpeech.VERB:
                            return new int[] { 0, 1 };
                        case PartOfSpeech.ADJ:
                            return new int[] { 0, 22 };
                    }
                    break;
                case Slid.ITA:
                    switch (psp)
                    {
                        case PartOfSpeech.NOUN:
                        case PartOfSpeech.VERB:
                            return new int[] { 0, 1 };
                        case PartOfSpeech.ADJ:
                            return new int[] { 0, 7, 60, 19 };
                    }
                    break;
                case Slid.SPA:
                    switch (psp)
                    {
                        case PartOfSpeech.NOUN:
                        case PartOfSpeech.VERB:
                            return new int[] { 0, 1 };
                        case PartOfSpeech.ADJ:
                            return new int[] { 0, 2, 54 };
                    }
                    break;

            }

            // Any language or part of speech not listed above gets an empty array. NeedShow then
            // rejects every form, and AddDummyForms adds nothing.
            return new int[0];
        }

        /// <summary>
        /// Метод показывает, есть ли такая словоформа по переданным параметрам
        /// </summary>
        /// <param name="Index">Номер словоформы</param>
        /// <param name="psp">Часть речи</param>
        /// <param name="lang">Язык</param>
        public static bool NeedShow(int Index, PartOfSpeech psp, Slid lang)
        {
            // Example: NeedShow(6, NOUN, RUS) is true, while NeedShow(1, NOUN, RUS) is false.
            var WFSet = GetWordFormsIds(psp, lang);
            if (WFSet != null)
            {
                bool res = WFSet.Contains(Index);
                return res;
            }
            return Index < 10;
        }

        /// <summary>
        /// Метод, добавляющий в список недостающие словоформы
        /// </summary>
        /// <param name="lang">Язык</param>
        /// <param name="psp">Часть речи</param>
        /// <param name="listSWF">Список словоформ</param>
        public static void AddDummyForms(Slid lang, PartOfSpeech psp, ref List<AllFormsItem> listSWF)
        {
            // The listed indexes are added in table order at the end of the list. Callers that
            // sort with the comparer afterwards still get table order.
            var WFSet = GetWordFormsIds(psp, lang);
            if (WFSet == null)
            {
                return;
            }
            foreach (int i in WFSet)
            {
                // An existing entry with the same index is kept. Only missing indexes receive the
                // "-" placeholder.
                AllFormsItem item = listSWF.FirstOrDefault(x => x.Index == i);
                if (item == null)
                {
                    listSWF.Add(new AllFormsItem
                    {
                        Form = "-",
                        Index = i
                    });
                }
            }
        }
        #endregion
    }
}
