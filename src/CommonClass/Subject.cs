/*
 * Carries a subject's id and name as plain settable properties for callers.
 */
namespace ScoreAnalysis.CommonClass
{
    public class Subject
    {
        public int subjectid { get; set; }
        public string subjectname { get; set; }
    }
}
