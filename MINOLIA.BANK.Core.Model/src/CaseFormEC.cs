/*
 * Pairs a CaseForm with two field check lists and a result list; all auto-properties start null.
 */
using System.Collections.Generic;

namespace MINOLIA.BANK.Core.Model
{
    public class CaseFormEC
    {
        public CaseForm CaseForm { set; get; }

        public List<Field> FieldCheck1 { set; get; }

        public List<Field> FieldCheck2 { set; get; }

        public List<Field> FieldCheckResult { set; get; }
    }
}
