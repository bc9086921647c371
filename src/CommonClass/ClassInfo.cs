/*
 * Carries a class's id, name and an integer count as settable properties.
 */
namespace ScoreAnalysis.CommonClass
{
    public class ClassInfo
    {
        public int classid { get; set; }
        public string classname { get; set; }
        public int classstunum { get; set; }
    }
}
