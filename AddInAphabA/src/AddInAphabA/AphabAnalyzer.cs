/*
 * Scores a 24-item questionnaire answered in two conditions, unaided and aided, and compares the
 * results with fixed percentile tables. A caller sets XmlData, calls Analyze, and only then reads
 * results. Analyze first pulls every Answer Id attribute out of the XML text into answerArray. It
 * then turns those answers into per-subscale mean weights in scoreForScale and a global score per
 * condition in globalScore. Every getter reads this shared state, so before Analyze runs they
 * report zeros, and after XmlData changes they keep the old results until Analyze runs again.
 * GetAnalysisXml gathers scores, benefits and norm percentiles into an AphabSchema.AphabData
 * object and serializes it to a string.
 */
using log4net;
using QMGui;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Table;

namespace AddInAphabA
{
    /// <summary>
    /// Holds one row of a norm table, as filled by GetNormativeCurve: Id is the percentile from
    /// column 0 and Points holds the four subscale values from columns 1 to 4.
    /// </summary>
    public class NormativeCurve
    {
        private double id;
        public double[] Points
        {
            // The setter stores the caller's array itself, so later writes to that array show
            // through Points.
            set { points = value; }
            get { return points; }
        }

        public double Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Starts as a zeroed array sized to NumberOfSubscales; setting Points replaces it with an
        /// array of whatever length the caller passes.
        /// </summary>
        double[] points = new double[AphabAnalyzer.NumberOfSubscales];
    }

    public class AphabAnalyzer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AphabAnalyzer));

        /// <summary>
        /// Written unchanged into the NormativeData field of every serialized analysis.
        /// </summary>
        const string analysisNormativeData = "1995.us.1";

        /// <summary>
        /// Selects a norm table in GetTargetMatrix; Benefit and WDRCBenefit ignore the aided flag,
        /// and Elderly and Young each map to a single table.
        /// </summary>
        public enum Norm
        {
            WDRC,
            Linear,
            Elderly,
            Young,
            Benefit,
            WDRCBenefit
        }

        string xmlData = "";

        /// <summary>
        /// The four subscales occupy columns 1 to 4 of each norm table, and each table has seven
        /// percentile rows.
        /// </summary>
        public const int NumberOfSubscales = 4;
        public const int NumberOfPercentiles = 7;

        /// <summary>
        /// Row is the subscale, column the condition (0 unaided, 1 aided). AnalyzeData first sums
        /// item weights here, then divides by the item count. This leaves a mean between 0.01 and
        /// 0.99, or 0 when no item of that subscale was answered.
        /// </summary>
        double[,] scoreForScale = new double[NumberOfSubscales, 2];
        /// <summary>
        /// Per condition, the sum of the first three subscale means divided by three.
        /// </summary>
        double[] globalScore = new double[2];
        /// <summary>
        /// Answered items per subscale and condition; AnalyzeData divides the summed weights in
        /// scoreForScale by this count.
        /// </summary>
        int[,] numberOfQuestions = new int[NumberOfSubscales, 2];

        // Analysis Data
        const int aidedAndUnaided = 2;
        const int aphabQuestions = 24;

        /// <summary>
        /// Column order of the subscales in scoreForScale and, shifted right by one, in the norm
        /// tables; gblScale is used only by IsValueSupplied to ask about the global score.
        /// </summary>
        const int ecScale = 0;
        const int rvScale = 1;
        const int bnScale = 2;
        const int avScale = 3;
        const int gblScale = 4;

        /// <summary>
        /// benefitIndex names the third row of GetBenefitMatrix, and is the group value in
        /// IsValueSupplied that requires both conditions.
        /// </summary>
        const int unaidedIndex = 0;
        const int aidedIndex = 1;
        const int benefitIndex = 2;

        /// <summary>
        /// Values of the second column of questionItems; only Reversed is tested, which flips an
        /// item's answer scale.
        /// </summary>
        const int Reversed = 5;
        const int NotReversed = 6;

        //0 = Missing Data, 1-7 Answers (all A1 answers should be 1)

        int[,] answerArray = new int[aphabQuestions, 2];

        /// <summary>
        /// Per subscale, the number of items answered in both conditions.
        /// </summary>
        int[] answersInCategory = new int[NumberOfSubscales];

        /// <summary>
        /// One row per item in question order: the subscale it counts toward and its Reversed or
        /// NotReversed mark.
        /// </summary>
        int[,] questionItems = new int[,] { { 2, 5 }, { 1, 6 },
                                { 3, 6 }, { 0, 6 }, { 1, 6 }, { 2, 6 },
                                { 2, 6 }, { 3, 6 }, { 1, 5 }, { 0, 6 },
                                { 1, 5 }, { 0, 6 }, { 3, 6 }, { 0, 6 },
                                { 0, 6 }, { 2, 5 }, { 3, 6 }, { 1, 6 },
                                { 2, 5 }, { 3, 6 }, { 1, 5 }, { 3, 6 },
                                { 0, 6 }, { 2, 6 } };


        // to retirieve the scores and avoid cutoffs
        double[] weights = { .99, .87, .75, .5, .25, .12, .01 };

        /// <summary>
        /// Each norm table has seven rows running from the 95th to the 5th percentile. Column 0
        /// holds the percentile, and columns 1 to 4 hold subscale values on the same 0 to 100 scale
        /// as GetScores. Values never rise down a column, which the row search in
        /// GetNormativePercentiles relies on.
        /// </summary>
        public double[,] normsWDRCUnaided = {
				{95,99,99,99,70},
				{80, 83, 87, 89, 35},
				{65, 75, 81, 81, 21},
				{50, 63, 71, 75, 14},
				{35, 56, 65, 67, 9},
				{20, 46, 58, 58, 3},
				{5,  26,47,  41, 1}
			};

        public double[,] normsWDRCAided = {
				{95, 86, 79, 82, 82},
				{80, 39, 57, 58, 64},
				{65, 29, 46, 49, 53},
				{50, 23, 37, 40, 38},
				{35, 17, 29, 32, 23},
				{20, 12, 21, 22, 14},
				{5,  5,  12, 14, 2}
			};

        /// <summary>
        /// Benefit tables hold unaided minus aided differences, so their values can be negative.
        /// </summary>
        public double[,] normsWDRCBenefit = {
				{95, 76, 70, 56, 16},
				{80, 52, 52, 47, 0},
				{65, 46, 41, 39, -8},
				{50, 38, 34, 33, -13},
				{35, 29, 27, 23, -25},
				{20, 19, 16, 12, -41},
				{5, -10, -3, -1, -61}
			};

        public double[,] normsLinearUnaided =
			{
				{95,95,99,99,78},
				{80, 86, 93, 89, 39},
				{65, 74, 89, 83, 24},
				{50, 65, 81, 81, 17},
				{35, 58, 75, 74, 12},
				{20, 42, 60, 63, 4},
				{5,  24, 45, 37, 1}
			};

        public double[,] normsLinearAided =
			{
				{95,75, 84,82,90},
				{80, 39, 58, 56, 81},
				{65, 26, 39, 49, 73},
				{50, 16, 33, 37, 60},
				{35, 14, 31, 31, 38},
				{20, 12, 21,21,25},
				{5, 1, 9, 13, 10}
			};

        public double[,] normsBenefit =
			{
				{95, 73, 72, 65, 5},
				{80, 57, 57, 56, -7},
				{65, 50, 49, 43, -15},
				{50, 41, 39, 35, -25},
				{35, 26, 32, 29, -44},
				{20, 15, 21, 18, -57},
				{5, 6, -2, 0, -74}
			};

        public double[,] normsElderlyUnaided =
			{
				{95,38.5,49, 51,65},
				{80, 17, 29, 36.5,39.5},
				{65, 14, 27, 29, 21},
				{50, 12, 20, 23, 10.5},
				{35, 8.5, 14.5, 18.5, 5.5},
				{20, 3, 6.5,13.5,3},
				{5,  1,  1,  1.5,1}
			};

        public double[,] normsYoungUnaided =
			{
				{95,21,29, 34, 54.5},
				{80,6,19,22,44},
				{65,3,14, 15, 33.5},
				{50,3,12,13,20},
				{35,1,6.5, 10,17},
				{20,1,3,8.5,10.5},
				{5,1,2,2,2}
			};



        public AphabAnalyzer()
        {
            // The guard skips the formatting call when debug logging is off.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("AphabAnalyzer.AphabAnalyzer: ");
            }
        }

        /// <summary>
        /// Converts each subscale score of the chosen condition into a percentile by interpolating
        /// inside the norm table's column for that subscale. Example with WDRC unaided, first
        /// subscale, score 0.70: v is 70, and the column reads 99, 83, 75, 63. The search stops at
        /// 63, the row for the 50th percentile, with 75 (65th) above it. The result is 50 +
        /// (70-63)/(75-63)*15 = 58.75.
        /// </summary>
        public double[] GetNormativePercentiles(Norm n, bool aided)
        {
            double[,] targetMatrix = GetTargetMatrix(n, aided);
            double[] z = new double[NumberOfSubscales];

            int b = aided ? aidedIndex : unaidedIndex;

            for (int i = 0; i < NumberOfSubscales; i++)
            {

                int p;

                // Stops at the first row whose value lies below the score, so the score sits
                // between row p-1 and row p.
                for (p = 0; p < NumberOfPercentiles; p++)
                {
                    if (targetMatrix[p, i + 1] < 100 * scoreForScale[i, b])
                    {
                        break;
                    }
                }
                // If even the 95th-percentile value is below the score, the result is reported as
                // 100.
                if (p == 0)
                {
                    z[i] = 100.0;
                }
                else if (p == NumberOfPercentiles)
                {
                    z[i] = 0;
                }
                else
                {
                    double v = 100 * scoreForScale[i, b];

                    double v2 = targetMatrix[p - 1, i + 1];
                    double v1 = targetMatrix[p, i + 1];
                    double pct2 = targetMatrix[p - 1, 0];
                    double pct1 = targetMatrix[p, 0];

                    // Row p-1 was not below v and row p was, so v2 >= v > v1, and the divisor is
                    // always positive.
                    z[i] = pct1 + ((v - v1) / (v2 - v1)) * (pct2 - pct1);
                }
            }
            return z;
        }

        /// <summary>
        /// Any value not matched below keeps the Linear aided default.
        /// </summary>
        public double[,] GetTargetMatrix(Norm n, bool aided)
        {
            double[,] targetMatrix = normsLinearAided;

            if (n == Norm.WDRC)
            {
                if (aided)
                {
                    targetMatrix = normsWDRCAided;
                }
                else
                {
                    targetMatrix = normsWDRCUnaided;
                }
            }

            else if (n == Norm.Linear)
            {
                if (aided)
                {
                    targetMatrix = normsLinearAided;
                }
                else
                {
                    targetMatrix = normsLinearUnaided;
                }
            }
            else if (n == Norm.Elderly)
            {
                if (aided)
                {
                    // Only unaided tables exist for Elderly and Young, so both branches pick the
                    // same one.
                    targetMatrix = normsElderlyUnaided;
                }
                else
                {
                    targetMatrix = normsElderlyUnaided;
                }
            }
            else if (n == Norm.Young)
            {
                if (aided)
                {
                    targetMatrix = normsYoungUnaided;
                }
                else
                {
                    targetMatrix = normsYoungUnaided;
                }
            }
            else if (n == Norm.Benefit)
            {
                targetMatrix = normsBenefit;
            }
            else if (n == Norm.WDRCBenefit)
            {
                targetMatrix = normsWDRCBenefit;
            }
            // Returns the stored field array, not a copy, so a caller writing into it changes the
            // norms used by every later call.
            return targetMatrix;
        }

        /// <summary>
        /// Returns null for an index of 7 or more; a negative index throws IndexOutOfRangeException
        /// on the array access.
        /// </summary>
        public NormativeCurve GetNormativeCurve(Norm n, bool aided, int index)
        {
            if (index >= NumberOfPercentiles)
            {
                return null;
            }

            double[,] targetMatrix = GetTargetMatrix(n, aided);
            double[] points = new double[NumberOfSubscales];
            for (int subscale = 0; subscale < points.Length; subscale++)
            {
                points[subscale] = targetMatrix[index, subscale + 1];
            }
            NormativeCurve nc = new NormativeCurve();
            nc.Points = points;
            // The curve's Id is the percentile label from column 0, such as 95 for row 0.
            nc.Id = targetMatrix[index, 0];
            return nc;
        }

        public string XmlData
        {
            get
            {
                return xmlData;
            }
            set
            {
                xmlData = value;
            }
        }

        /// <summary>
        /// For group 0 or 1, a subscale counts as supplied when its mean is above zero; subscale
        /// gblScale checks the global score instead. For benefitIndex, both conditions must be
        /// supplied. Any other group returns false.
        /// </summary>
        public bool IsValueSupplied(int subscale, int group)
        {
            bool isSupplied = false;
            switch (group)
            {

                case unaidedIndex:
                case aidedIndex:
                    {
                        if (subscale != gblScale)
                        {
                            if (scoreForScale[subscale, group] > 0)
                            {
                                isSupplied = true;
                            }
                        }
                        else if (globalScore[group] > 0)
                        {
                            isSupplied = true;
                        }
                    }
                    break;

                case benefitIndex:
                    {
                        // Recurses once per condition; both recursive calls land in the
                        // unaided/aided case, so the recursion never goes deeper.
                        bool a = IsValueSupplied(subscale, aidedIndex);
                        bool u = IsValueSupplied(subscale, unaidedIndex);
                        if (a && u)
                        {
                            isSupplied = true;
                        }
                    }
                    break;
            }
            return isSupplied;
        }

        /// <summary>
        /// Scaled by 100 to match the units of the norm tables.
        /// </summary>
        public double[] GetScores(bool aided)
        {
            int index = unaidedIndex;
            if (aided)
            {
                index = aidedIndex;
            }
            double[] ss = new double[NumberOfSubscales];
            for (int i = 0; i < NumberOfSubscales; i++)
            {
                ss[i] = 100 * scoreForScale[i, index];
            }
            return ss;
        }

        /// <summary>
        /// Positive when the unaided mean exceeds the aided one; a subscale unanswered in one
        /// condition contributes that condition's 0.
        /// </summary>
        public double[] GetBenefit()
        {
            double[] b = new double[NumberOfSubscales];
            for (int i = 0; i < NumberOfSubscales; i++)
            {
                b[i] = 100 * (scoreForScale[i, unaidedIndex] - scoreForScale[i, aidedIndex]);
            }
            return b;
        }

        /// <summary>
        /// Reads answerArray as filled by TransformData, so all values are 1 until Analyze has run.
        /// </summary>
        public double[] Responses(bool aided)
        {
            int index = unaidedIndex;
            if (aided)
            {
                index = aidedIndex;
            }
            double[] r = new double[aphabQuestions];
            for (int i = 0; i < aphabQuestions; i++)
            {
                // Stored answers are already 1-7 with 0 for missing, so this returns 2-8 and 1 for
                // missing: the places of the labels None, A-G on the response graph's text axis.
                r[i] = (answerArray[i, index] + 1);
            }

            return r;
        }

        /// <summary>
        /// index is a zero-based item number from 0 to 23; anything else throws.
        /// </summary>
        public bool IsReversed(int index)
        {
            return questionItems[index, 1] == Reversed;
        }

        /// <summary>
        /// Clears every accumulator that AnalyzeData adds into, so a repeated Analyze does not
        /// carry sums over. answerArray is cleared separately in TransformData.
        /// </summary>
        void ResetAnalysisVariables()
        {
            for (int ci = 0; ci < NumberOfSubscales; ci++)
            {
                for (int i = 0; i < aidedAndUnaided; i++)
                {
                    scoreForScale[ci, i] = 0;
                    numberOfQuestions[ci, i] = 0;
                    globalScore[i] = 0;
                }
                answersInCategory[ci] = 0;
            }
        }

        /// <summary>
        /// Rebuilds answerArray from xmlData alone, so answers from a previous XmlData do not
        /// survive.
        /// </summary>
        void TransformData()
        {
            //0 = Missing Data, 1-7 Answers (all A1 answers should be 1)

            for (int index = 0; index < aphabQuestions; index++)
            {
                for (int i = 0; i < aidedAndUnaided; i++)
                {
                    answerArray[index, i] = 0;
                }
            }
            Regex r = new Regex(@"Answer\sId=""(.*?)"""); // don't set singleline - stops at first > character

            foreach (Match m in r.Matches(xmlData))
            {
                // An Id is split on dots into three parts. The first character of parts 0 and 1 is
                // skipped before the number is read, and the first character of part 2 is the
                // answer letter.
                string[] parts = m.Groups["1"].Value.Split('.');
                int question, time, answer;

                // Example: parts "x3", "y2", "C" give question 2, time 1 (aided) and answer 2.
                // Answer 2 is stored as 3. Fewer than three parts, or text that is not a number,
                // throws out of Analyze.
                question = Convert.ToInt32(parts[0].Substring(1)) - 1;
                time = Convert.ToInt32(parts[1].Substring(1)) - 1;
                answer = parts[2][0] - 'A';

                // Out-of-range items, conditions or letters beyond the seventh are skipped,
                // leaving that cell at 0 (missing).
                if (question < 0 || question >= aphabQuestions)
                    continue;

                if (time < 0 || time >= aidedAndUnaided)
                    continue;

                if (answer < 0 || answer >= 7)
                    continue;

                // If the same item and condition appear twice, the later match overwrites the
                // earlier one.
                answerArray[question, time] = answer + 1; // Valid Response Is 1-7

            }
        }

        /// <summary>
        /// Must follow TransformData, because it reads answerArray and resets every other result
        /// field before filling it.
        /// </summary>
        void AnalyzeData()
        {
            ResetAnalysisVariables();

            for (int time = 0; time < aidedAndUnaided; time++)
            {

                for (int question = 0; question < aphabQuestions; question++)
                {
                    int ra = answerArray[question, time] - 1; // ra index is zero based.

                    if (ra >= 0) // user answered this question
                    {
                        // Flips the answer index so that the first answer of a reversed item takes
                        // the last weight. Example: stored 2 gives ra 1, which becomes 5, picking
                        // weight .12 instead of .87.
                        if (questionItems[question, 1] == Reversed)
                        {
                            ra = (7 - 1) - ra; // even though 7 items they are 0 - 6
                        }

                        int subscale = questionItems[question, 0];
                        // Weights fall from .99 for the first answer to .01 for the seventh, so
                        // more of a problem in this subscale means a higher mean.
                        scoreForScale[subscale, time] += weights[ra];

                        numberOfQuestions[subscale, time] += 1;
                    }
                }

                for (int i = 0; i < NumberOfSubscales; i++)
                {

                    if (numberOfQuestions[i, time] != 0)
                    {
                        // Turns the sum into a mean over the items actually answered, so missing
                        // items do not pull the score down.
                        scoreForScale[i, time] = scoreForScale[i, time] / numberOfQuestions[i, time];
                    }
                    else
                    {
                        scoreForScale[i, time] = 0;
                    }
                }

                // The global score leaves out avScale and always divides by three, even when some
                // of the three subscales are 0 because none of their items were answered.
                for (int i = 0; i < NumberOfSubscales; i++)
                {
                    if (i != avScale)
                        globalScore[time] += scoreForScale[i, time];
                }

                globalScore[time] = globalScore[time] / 3; // final step of the global score
            }

            // Counts only items answered in both conditions, which is what GetNumberOfItems
            // reports.
            for (int question = 0; question < aphabQuestions; question++)
            {
                if (answerArray[question, unaidedIndex] > 0 && answerArray[question, aidedIndex] > 0)
                {
                    answersInCategory[questionItems[question, 0]]++;
                }
            }
        }

        /// <summary>
        /// Row 0 holds unaided scores, row 1 aided scores and row 2 unaided minus aided. Column 0
        /// is the global score and columns 1 to 4 the subscales. Values are left unscaled, between
        /// -1 and 1, unlike GetScores.
        /// </summary>
        public double[,] GetBenefitMatrix()
        {
            double[,] benefit = new double[3, 5];

            for (int i = 0; i < 3; i++)
            {
                benefit[i, 0] = (i > aidedIndex) ? globalScore[unaidedIndex] - globalScore[aidedIndex] : globalScore[i];

                for (int j = 0; j < NumberOfSubscales; j++)
                {
                    benefit[i, j + 1] = (i > aidedIndex) ? scoreForScale[j, unaidedIndex] - scoreForScale[j, aidedIndex] : scoreForScale[j, i];
                }
            }
            return benefit;
        }

        /// <summary>
        /// Copies the integer counts into doubles for callers that need a double array.
        /// </summary>
        public double[] GetNumberOfItems()
        {

            double[] n = new double[NumberOfSubscales];
            for (int i = 0; i < NumberOfSubscales; i++)
            {
                n[i] = answersInCategory[i];
            }

            return n;
        }

        /// <summary>
        /// The order matters: AnalyzeData reads the answers that TransformData has just parsed.
        /// </summary>
        public void Analyze()
        {
            TransformData();
            AnalyzeData();
        }

        /// <summary>
        /// Reads the results of the last Analyze. On any exception it logs and returns an empty
        /// string instead of throwing.
        /// </summary>
        public string GetAnalysisXml()
        {
            string xml = "";
            XmlTextWriter xw = null;
            try
            {

                // Every nested object is created before use, so the assignments below never meet a
                // null parent.
                AphabSchema.AphabData apd = new AphabSchema.AphabData();
                apd.Unaided_HearingAid1 = new AphabSchema.AphabDataUnaided_HearingAid1();
                apd.Unaided_HearingAid1.Graph = new AphabSchema.AphabDataUnaided_HearingAid1Graph();
                apd.Unaided_HearingAid1.Table = new AphabSchema.AphabDataUnaided_HearingAid1Table();
                apd.Unaided_HearingAid1.Table.Linear = new AphabSchema.AphabDataUnaided_HearingAid1TableLinear();
                apd.Unaided_HearingAid1.Table.Elderly = new AphabSchema.AphabDataUnaided_HearingAid1TableElderly();
                apd.Unaided_HearingAid1.Table.Young = new AphabSchema.AphabDataUnaided_HearingAid1TableYoung();

                apd.Aided_HearingAid2 = new AphabSchema.AphabDataAided_HearingAid2();
                apd.Aided_HearingAid2.Graph = new AphabSchema.AphabDataAided_HearingAid2Graph();
                apd.Aided_HearingAid2.Table = new AphabSchema.AphabDataAided_HearingAid2Table();
                apd.Aided_HearingAid2.Table.Linear = new AphabSchema.AphabDataAided_HearingAid2TableLinear();
                apd.Aided_HearingAid2.Table.Elderly = new AphabSchema.AphabDataAided_HearingAid2TableElderly();
                apd.Aided_HearingAid2.Table.Young = new AphabSchema.AphabDataAided_HearingAid2TableYoung();

                apd.Benefit_Difference = new AphabSchema.AphabDataBenefit_Difference();
                apd.Benefit_Difference.Graph = new AphabSchema.AphabDataBenefit_DifferenceGraph();

                apd.NormativeData = analysisNormativeData;

                double[,] benefit = GetBenefitMatrix();

                // The global scores are always marked as specified, even when they are 0.
                apd.Unaided_HearingAid1.GBLSpecified = true;
                apd.Unaided_HearingAid1.GBL = 100 * benefit[unaidedIndex, 0];

                double[] u = GetScores(false); // unaided

                // A subscale mean is 0 only when none of its items were answered, so these flags
                // mark which values are present. The Specified flags are what make XmlSerializer
                // write or omit each optional value.
                bool unaidedEc = u[ecScale] != 0;
                bool unaidedRv = u[rvScale] != 0;
                bool unaidedBn = u[bnScale] != 0;
                bool unaidedAv = u[avScale] != 0;

                apd.Unaided_HearingAid1.Graph.ECSpecified = unaidedEc;
                apd.Unaided_HearingAid1.Graph.EC = u[ecScale];
                apd.Unaided_HearingAid1.Graph.RVSpecified = unaidedRv;
                apd.Unaided_HearingAid1.Graph.RV = u[rvScale];
                apd.Unaided_HearingAid1.Graph.BNSpecified = unaidedBn;
                apd.Unaided_HearingAid1.Graph.BN = u[bnScale];
                apd.Unaided_HearingAid1.Graph.AVSpecified = unaidedAv;
                apd.Unaided_HearingAid1.Graph.AV = u[avScale];

                // Percentiles are written for the Linear, Elderly and Young norms only. They reuse
                // the score flags, so a percentile is omitted whenever its score is.
                double[] ulin = GetNormativePercentiles(Norm.Linear, false);
                apd.Unaided_HearingAid1.Table.Linear.ECSpecified = unaidedEc;
                apd.Unaided_HearingAid1.Table.Linear.EC = ulin[ecScale];
                apd.Unaided_HearingAid1.Table.Linear.RVSpecified = unaidedRv;
                apd.Unaided_HearingAid1.Table.Linear.RV = ulin[rvScale];
                apd.Unaided_HearingAid1.Table.Linear.BNSpecified = unaidedBn;
                apd.Unaided_HearingAid1.Table.Linear.BN = ulin[bnScale];
                apd.Unaided_HearingAid1.Table.Linear.AVSpecified = unaidedAv;
                apd.Unaided_HearingAid1.Table.Linear.AV = ulin[avScale];

                double[] uelderly = GetNormativePercentiles(Norm.Elderly, false);
                apd.Unaided_HearingAid1.Table.Elderly.ECSpecified = unaidedEc;
                apd.Unaided_HearingAid1.Table.Elderly.EC = uelderly[ecScale];
                apd.Unaided_HearingAid1.Table.Elderly.RVSpecified = unaidedRv;
                apd.Unaided_HearingAid1.Table.Elderly.RV = uelderly[rvScale];
                apd.Unaided_HearingAid1.Table.Elderly.BNSpecified = unaidedBn;
                apd.Unaided_HearingAid1.Table.Elderly.BN = uelderly[bnScale];
                apd.Unaided_HearingAid1.Table.Elderly.AVSpecified = unaidedAv;
                apd.Unaided_HearingAid1.Table.Elderly.AV = uelderly[avScale];

                double[] uyoung = GetNormativePercentiles(Norm.Young, false);
                apd.Unaided_HearingAid1.Table.Young.ECSpecified = unaidedEc;
                apd.Unaided_HearingAid1.Table.Young.EC = uyoung[ecScale];
                apd.Unaided_HearingAid1.Table.Young.RVSpecified = unaidedRv;
                apd.Unaided_HearingAid1.Table.Young.RV = uyoung[rvScale];
                apd.Unaided_HearingAid1.Table.Young.BNSpecified = unaidedBn;
                apd.Unaided_HearingAid1.Table.Young.BN = uyoung[bnScale];
                apd.Unaided_HearingAid1.Table.Young.AVSpecified = unaidedAv;
                apd.Unaided_HearingAid1.Table.Young.AV = uyoung[avScale];

                apd.Aided_HearingAid2.GBLSpecified = true;

                apd.Aided_HearingAid2.GBL = 100 * benefit[aidedIndex, 0];

                double[] a = GetScores(true); // Aided

                bool aidedEc = a[ecScale] != 0;
                bool aidedRv = a[rvScale] != 0;
                bool aidedBn = a[bnScale] != 0;
                bool aidedAv = a[avScale] != 0;

                apd.Aided_HearingAid2.Graph.ECSpecified = aidedEc;
                apd.Aided_HearingAid2.Graph.EC = a[ecScale];
                apd.Aided_HearingAid2.Graph.RVSpecified = aidedRv;
                apd.Aided_HearingAid2.Graph.RV = a[rvScale];
                apd.Aided_HearingAid2.Graph.BNSpecified = aidedBn;
                apd.Aided_HearingAid2.Graph.BN = a[bnScale];
                apd.Aided_HearingAid2.Graph.AVSpecified = aidedAv;
                apd.Aided_HearingAid2.Graph.AV = a[avScale];

                double[] alin = GetNormativePercentiles(Norm.Linear, true);
                apd.Aided_HearingAid2.Table.Linear.ECSpecified = aidedEc;
                apd.Aided_HearingAid2.Table.Linear.EC = alin[ecScale];
                apd.Aided_HearingAid2.Table.Linear.RVSpecified = aidedRv;
                apd.Aided_HearingAid2.Table.Linear.RV = alin[rvScale];
                apd.Aided_HearingAid2.Table.Linear.BNSpecified = aidedBn;
                apd.Aided_HearingAid2.Table.Linear.BN = alin[bnScale];
                apd.Aided_HearingAid2.Table.Linear.AVSpecified = aidedAv;
                apd.Aided_HearingAid2.Table.Linear.AV = alin[avScale];

                double[] aelderly = GetNormativePercentiles(Norm.Elderly, true);
                apd.Aided_HearingAid2.Table.Elderly.ECSpecified = aidedEc;
                apd.Aided_HearingAid2.Table.Elderly.EC = aelderly[ecScale];
                apd.Aided_HearingAid2.Table.Elderly.RVSpecified = aidedRv;
                apd.Aided_HearingAid2.Table.Elderly.RV = aelderly[rvScale];
                apd.Aided_HearingAid2.Table.Elderly.BNSpecified = aidedBn;
                apd.Aided_HearingAid2.Table.Elderly.BN = aelderly[bnScale];
                apd.Aided_HearingAid2.Table.Elderly.AVSpecified = aidedAv;
                apd.Aided_HearingAid2.Table.Elderly.AV = aelderly[avScale];

                double[] ayoung = GetNormativePercentiles(Norm.Young, true);
                apd.Aided_HearingAid2.Table.Young.ECSpecified = aidedEc;
                apd.Aided_HearingAid2.Table.Young.EC = ayoung[ecScale];
                apd.Aided_HearingAid2.Table.Young.RVSpecified = aidedRv;
                apd.Aided_HearingAid2.Table.Young.RV = ayoung[rvScale];
                apd.Aided_HearingAid2.Table.Young.BNSpecified = aidedBn;
                apd.Aided_HearingAid2.Table.Young.BN = ayoung[bnScale];
                apd.Aided_HearingAid2.Table.Young.AVSpecified = aidedAv;
                apd.Aided_HearingAid2.Table.Young.AV = ayoung[avScale];

                apd.Benefit_Difference.GBLSpecified = true;
                apd.Benefit_Difference.GBL = 100 * benefit[benefitIndex, 0];

                // A benefit is present only when the subscale was answered in both conditions.
                bool ec = unaidedEc && aidedEc;
                bool rv = unaidedRv && aidedRv;
                bool bn = unaidedBn && aidedBn;
                bool av = unaidedAv && aidedAv;

                apd.Benefit_Difference.Graph.ECSpecified = ec;
                // Scaled by 100 here because GetBenefitMatrix returns fractions, unlike GetScores.
                apd.Benefit_Difference.Graph.EC = 100 * benefit[benefitIndex, ecScale + 1];
                apd.Benefit_Difference.Graph.RVSpecified = rv;
                apd.Benefit_Difference.Graph.RV = 100 * benefit[benefitIndex, rvScale + 1];
                apd.Benefit_Difference.Graph.BNSpecified = bn;
                apd.Benefit_Difference.Graph.BN = 100 * benefit[benefitIndex, bnScale + 1];
                apd.Benefit_Difference.Graph.AVSpecified = av;
                apd.Benefit_Difference.Graph.AV = 100 * benefit[benefitIndex, avScale + 1];


                // false suppresses the byte order mark, so the decoded string does not start with
                // one.
                UTF8Encoding ue = new UTF8Encoding(false);

                MemoryStream ms = new MemoryStream();

                xw = new XmlTextWriter(ms, ue);
                xw.Formatting = Formatting.Indented;

                XmlSerializer xs = new XmlSerializer(typeof(AphabSchema.AphabData));

                xs.Serialize(xw, apd);

                // Decodes the whole buffer with the same encoding the writer used.
                xml = ue.GetString(ms.ToArray());
            }
            catch (Exception e)
            {
                log.ErrorFormat("AphabAnalyzer.GetAnalysisXml: ErrorCode {0} Exception {1} ", ModuleErrorCode.DatabaseSchemaViolation, e);
            }
            finally
            {
                // Closes the writer on both the success and the failure path; it stays null if the
                // exception came before it was created.
                if (xw != null)
                {
                    xw.Close();
                }
            }
            return xml;
        }
    }
}
