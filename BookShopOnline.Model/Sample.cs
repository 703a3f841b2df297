/*
 * Two-property holder with no logic; SampleId defaults to 0 and SampleName to null until assigned.
 */
namespace BookShopOnline.Model
{
    public class Sample
    {
        #region

        private int sampleId;
        public int SampleId
        {
            get { return sampleId; }
            set { sampleId = value; }
        }

        private string sampleName;
        public string SampleName
        {
            get { return sampleName; }
            set { sampleName = value; }
        }
        #endregion

    }
}
