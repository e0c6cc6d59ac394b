using System;
using System.Collections.Generic;

namespace EasyGameClub
{
    /// <summary>
    /// The conditions a list or report asks for. A null value means no condition on that field.
    /// </summary>
    public class SearchFilter
    {
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public bool? Status { get; set; }

        public int? BankID { get; set; }
        public int? PersonID { get; set; }
        public int? PersonGroupID { get; set; }
        public string PersonType { get; set; }
        public int? FactorID { get; set; }
        public int? GameID { get; set; }
        public int? ServiceID { get; set; }
        public int? ProductID { get; set; }
        public int? IncomeTypeID { get; set; }
        public int? CostTypeID { get; set; }

        /// <summary>
        /// The invoice type as stored in the Type column (FactorType or Constants.FactorPatterns).
        /// </summary>
        public string FactorType { get; set; }

        /// <summary>
        /// The pay type of the invoices (the bill list's entries: 0 all, 1 cash, 2 card, 3 cash and card, 4 credit).
        /// </summary>
        public int ReceiveType { get; set; }

        public int DebtorCreditorState { get; set; }

        /// <summary>
        /// Only the game tables that are not playing now.
        /// </summary>
        public bool? GameAvailable { get; set; }

        public string Sort1 { get; set; }
        public bool SortAsc1 { get; set; } = true;
        public string Sort2 { get; set; }
        public bool SortAsc2 { get; set; } = true;

        /// <summary>
        /// The first sort field, as the performance reports name it.
        /// </summary>
        public string SortField => Sort1;

        /// <summary>
        /// The direction of the first sort field.
        /// </summary>
        public bool ASC => SortAsc1;

        /// <summary>
        /// The chosen sort fields in order, each with its direction.
        /// </summary>
        public List<KeyValuePair<string, bool>> Sorts
        {
            get
            {
                var list = new List<KeyValuePair<string, bool>>();
                if (!string.IsNullOrEmpty(Sort1)) list.Add(new KeyValuePair<string, bool>(Sort1, SortAsc1));
                if (!string.IsNullOrEmpty(Sort2) && Sort2 != Sort1) list.Add(new KeyValuePair<string, bool>(Sort2, SortAsc2));
                return list;
            }
        }

        /// <summary>
        /// The extra conditions as text that begins with "AND" (callers cut those three letters
        /// off and append the rest after their own WHERE).
        /// </summary>
        public string GetWhere()
        {
            return "AND" + (Status.HasValue ? " AND Status=" + Status.Value : "");
        }
    }
}
