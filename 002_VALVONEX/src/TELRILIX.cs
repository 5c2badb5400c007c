/*
 * Static routines that turn a name such as "S302-2" into tabulated values and size checks, compute
 * bolt areas from a nominal size kei, and build a closed M–N curve. Every name lookup splits the
 * name at its first '-' with sub_IS_Base_Name, compares prefix and suffix by exact equality, and
 * returns 0 or false when nothing matches. make_IS_Base_SC_MN_curve_SI gets a sorted N grid from
 * make_IS_Base_SC_Ny_SI or make_IS_Base_SC_Nu_SI, evaluates IS_Base_SC_fMy_SI or IS_Base_SC_fMu_SI
 * at the interior points, then appends a mirrored copy with negated moments. Each grid builder and
 * its moment method rebuild the same Co, Tro, Tri and Q bounds from the same arguments, so curve
 * vertices fall exactly where the formulas switch.
 */
using System;
using System.Linq;

namespace VALVONEX
{
    /// <summary>
    /// The class has only static members and no fields, so every result depends on the arguments
    /// alone. load_case picks the variant. In the curve builder, 0 and 1 go through the fMy path
    /// and 2 through the fMu path. In the Qf tables, 0 is a scaled copy of case 1.
    /// </summary>
    public class TelriLix
    {

        /// <summary>
        /// Callers only test the result against 0 to mean "equal". A null first argument would
        /// throw, but every caller passes strings produced by sub_IS_Base_Name, which are never
        /// null once name is not null.
        /// </summary>
        private static int strcmp(string a, string b) { return a.CompareTo(b); }


        /// <summary>
        /// Returns the area for nominal size kei, in mm2 per the existing note. Five sizes come
        /// from the table and every other size comes from the formula at the end, so any kei yields
        /// a number.
        /// </summary>
        public static double IS_Base_SC_Anchor_Bolt_Ab(long kei)
        {//mm2
            // An exact table match wins over the formula. For example, kei = 30 returns 598, while
            // the formula would give 0.85·π·15² ≈ 600.8.
            switch (kei)
            {
                case 24:
                    return 377;break;
                case 30:
                    return 598;break;
                case 36:
                    return 866;break;
                case 42:
                    return 1188;break;
                case 48:
                    return 1562;break;
            }
            // Fallback for every other kei: 0.85·π·(kei/2)². kei = 20 gives 0.85·π·100 ≈ 267.0,
            // and kei = 0 gives 0. A negative kei gives the same value as its positive
            // counterpart, because the half-size is squared.
            return 0.85 * Math.Pow(0.5 * kei, 2.0) * System.Math.PI;
        }
        /// <summary>
        /// Same shape as IS_Base_SC_Anchor_Bolt_Ab, but with its own table and a 0.8 factor in the
        /// fallback. Each tabulated value here is below the Ab entry for the same kei, e.g. 353
        /// against 377 for kei = 24.
        /// </summary>
        public static double IS_Base_SC_Anchor_Bolt_As(long kei)
        {//mm2
            switch (kei)
            {
                case 24:
                    return 353;break;
                case 30:
                    return 561;break;
                case 36:
                    return 817;break;
                case 42:
                    return 1121;break;
                case 48:
                    return 1473;break;
            }
            // For kei = 20 the fallback gives 0.8·π·100 ≈ 251.3. For kei = 36 the table value 817
            // is returned instead of the formula's ≈ 814.3.
            return 0.8 * Math.Pow(0.5 * kei, 2.0) * System.Math.PI;
        }
        /// <summary>
        /// Fills both ref outputs from the same kei. Their incoming values are ignored and
        /// overwritten, so callers may pass uninitialised doubles.
        /// </summary>
        public static void IS_Base_SC_Anchor_Bolt_Area(long kei, ref double Ab, ref double As)
        {
            Ab = IS_Base_SC_Anchor_Bolt_Ab(kei);
            As = IS_Base_SC_Anchor_Bolt_As(kei);
        }
        /// <summary>
        /// Scales F by load_case. Only case 0 changes it, dividing by 1.5, so F = 235 gives ≈
        /// 156.7. Cases 1 and 2 return F as is.
        /// </summary>
        public static double IS_Base_SC_anc_bolt_allowable_strength(long load_case, double F)
        {
            if (load_case == 0)
            {
                return F / 1.5;
            }
            else if (load_case == 1)
            {
                return F;
            }
            else if (load_case == 2)
            {
                return F;
            }
            // Any load_case outside 0–2, including negative codes, also returns F unchanged.
            return F;
        }
        /// <summary>
        /// Returns the moment carried at axial force N. It locates N among the bounds Co, Q1 … Q10
        /// and applies the closed-form expression for that interval. N above Co, or below the
        /// lowest bound of the chosen chain, returns 0. no and ni scale the two tension terms Tro
        /// and Tri, Ae is the area factor, and Dt1 and Dt2 enter only as halves.
        /// make_IS_Base_SC_Ny_SI recomputes exactly the same Co, Tro, Tri and Q values, so the grid
        /// it builds hits every interval bound used here.
        /// </summary>
        public static double IS_Base_SC_fMy_SI(long load_case,
    long no, long ni, double Fc, double F,
    double B, double D,
    double Dt1, double Dt2,
    double Ae, double k, double w, double N, string bpcode)
        {
            // Only these half-values appear below. Every lever length is 0.5·D plus or minus dt1
            // or dt2.
            double dt1 = 0.5 * Dt1;
            double dt2 = 0.5 * Dt2;
            // Co is the top of the first interval, where fMy returns to 0. With B = D = 500 and Fc
            // = 24 it is 500·500·24·2/3 = 4,000,000, the value used in the worked examples below.
            double Co = B * D * Fc * 2.0 / 3.0;
            // For these two bpcode strings Co becomes B·D·13 and Fc is ignored. The == test is
            // exact and case-sensitive, and a null bpcode fails both comparisons without throwing.
            if (bpcode == "C362" || bpcode == "C462")
            {
                Co = B * D * 13;
            }
            // Tro grows linearly with no. For example, no = 2, Ae = 353, F = 235 and k = 1 give
            // 2·353·235 = 165,910.
            double Tro = no * Ae * F * k;
            // Tri is scaled by w and by dt2/dt1, so Dt1 must be non-zero for a finite value. With
            // ni = 0 Tri is 0, and only the first branch below runs, which never reads Tri.
            double Tri = ni * Ae * F * k * w * dt2 / dt1;

            double fMy = 0;
            // Case 0 reduces Co and both tensions before any bound is formed, so the Q values and
            // the formulas stay consistent with each other. make_IS_Base_SC_Ny_SI applies the same
            // halving and division by 1.5, which keeps its grid aligned with these bounds.
            if (load_case == 0)
            {
                Co = Co / 2;
                Tro = Tro / 1.5;
                Tri = Tri / 1.5;
            }
            // Lever lengths shared by several intervals. c1 and c2 add the offsets to half of D,
            // and c3 subtracts dt1, so c3 turns negative if dt1 exceeds 0.5·D.
            double c1 = 0.5 * D + dt1;
            double c2 = 0.5 * D + dt2;
            double c3 = 0.5 * D - dt1;
            // With ni = 0 only Tro enters the formulas. The bounds Co, Q1, Q2, Q6, Q7 and Q9 mark
            // out five intervals; with dt1 below 0.5·D and Tro positive they descend in that
            // order.
            if (ni == 0)
            {
                double Q1, Q2, Q3, Q4, Q5, Q6, Q7, Q8, Q9, Q10;
                double kyoji;
                // Each Q is Co scaled by a lever length over D, minus a multiple of Tro and Tri.
                // Example with Co = 4,000,000, D = 500, dt1 = 200, Tro = 165,910: Q1 = 3,600,000,
                // Q2 = 3,434,090, Q6 = 234,090, Q7 = 68,180, Q9 = −331,820.
                Q1 = Co * (0.5 * D + dt1) / D;
                Q2 = Co * (0.5 * D + dt1) / D - Tro;
                Q3 = Co * (0.5 * D + dt2) / D - Tro;
                Q4 = Co * (0.5 * D + dt2) / D - (Tro + Tri);
                Q5 = Co * (0.5 * D - dt2) / D - (Tro + Tri);
                Q6 = Co * (0.5 * D - dt1) / D - Tro;
                Q7 = Co * (0.5 * D - dt1) / D - 2.0 * Tro;
                Q8 = Co * (0.5 * D - dt1) / D - 2.0 * (Tro + Tri);
                Q9 = -2.0 * Tro;
                Q10 = -4.0 * Tro;
                // First interval, Co ≥ N > Q1. The expression equals N·(D − k)/2 with k = N·D/Co,
                // a parabola in N that is 0 at N = Co. Because the tests form an else-if chain,
                // the first matching interval wins, and N above Co matches none.
                if (Co >= N && N > Q1)
                {
                    // Example: N = 3,800,000 with Co = 4,000,000 and D = 500 gives 3.8e6·500·(1 −
                    // 0.95)/2 = 47,500,000.
                    fMy = N * D * (1 - N / Co) / 2.0;
                }
                else if (Q1 >= N && N > Q2)
                {
                    // Between Q1 and Q2 the depth is held at c1 instead of following N, so N
                    // enters only linearly through −N·dt1.
                    kyoji = c1;
                    // At N = Q1 this equals the first interval's value, because D − c1 and c1 −
                    // 2·dt1 both equal 0.5·D − dt1. fMy is therefore continuous across Q1.
                    fMy = -N * dt1 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q2 >= N && N > Q6)
                {
                    // The first-interval parabola with N shifted by Tro, plus the constant
                    // Tro·dt1. At N = Q2, N + Tro = Q1, so it meets the c1 interval there. Example
                    // N = 2,000,000: 33,182,000 + 2,165,910·500·(1 − 0.5415)/2 ≈ 2.81e8.
                    fMy = Tro * dt1 + (N + Tro) * D * (1 - (N + Tro) / Co) / 2.0;
                }
                else if (Q6 >= N && N > Q7)
                {
                    // Between Q6 and Q7 the depth is held at c3. The (N + 2·Tro)·dt1 term carries
                    // the change in N.
                    kyoji = c3;
                    // This agrees with both neighbouring intervals at N = Q6 and N = Q7, since D −
                    // c3 and c3 + 2·dt1 both equal 0.5·D + dt1.
                    fMy = (N + 2.0 * Tro) * dt1 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q7 >= N && N > Q9)
                {
                    // Parabola shifted by 2·Tro. It reaches 0 when N + 2·Tro = 0, i.e. at N = Q9,
                    // which is where the ni = 0 grid starts. Example N = 0: 331,820·500·(1 −
                    // 0.08296)/2 ≈ 7.61e7.
                    fMy = (N + 2.0 * Tro) * D * (1 - (N + 2.0 * Tro) / Co) / 2.0;
                }
                else
                {
                    // N above Co, or at or below Q9, passes every test and gets 0. This matches
                    // the zero moments the curve builder pins at both ends of the grid.
                    fMy = 0;
                }
            }
            else
            {
                // With ni non-zero the chain runs Co, Q1, Q2, Q3, Q4, Q5, Q8, Q10. It descends in
                // that order only for suitable inputs, for instance Dt1 > Dt2 with positive
                // tensions. Otherwise some N can pass every test and return 0.
                double Q1, Q2, Q3, Q4, Q5, Q6, Q7, Q8, Q9, Q10;
                double dn1, dn2, dn3, dt1d2mdt2, dn4, dn5, dn6;
                double kyoji;
                Q1 = Co * (0.5 * D + dt1) / D;
                Q2 = Co * (0.5 * D + dt1) / D - Tro;
                Q3 = Co * (0.5 * D + dt2) / D - Tro;
                Q4 = Co * (0.5 * D + dt2) / D - (Tro + Tri);
                Q5 = Co * (0.5 * D - dt2) / D - (Tro + Tri);
                Q6 = Co * (0.5 * D - dt1) / D - Tro;
                Q7 = Co * (0.5 * D - dt1) / D - 2.0 * Tro;
                Q8 = Co * (0.5 * D - dt1) / D - 2.0 * (Tro + Tri);
                Q9 = -2.0 * Tro;
                Q10 = -4.0 * Tro;
                // The top interval is the same parabola as in the ni = 0 branch.
                if (Co >= N && N > Q1)
                {
                    fMy = N * D * (1 - N / Co) / 2.0;
                }
                else if (Q1 >= N && N > Q2)
                {
                    // Depth fixed at c1, as in the ni = 0 branch, and continuous at Q1 for the
                    // same reason.
                    kyoji = c1;
                    fMy = -N * dt1 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q2 >= N && N > Q3)
                {
                    // Shifted by Tro as before, but this interval now ends at Q3, where Tri starts
                    // to enter, rather than at Q6.
                    fMy = Tro * dt1 + (N + Tro) * D * (1 - (N + Tro) / Co) / 2.0;
                }
                else if (Q3 >= N && N > Q4)
                {
                    // Depth fixed at c2. The expression combines Tro over the gap dt1 − dt2, the
                    // linear −N·dt2, and Co·c2²/(2·D).
                    kyoji = c2;
                    // At N = Q3 this meets the previous interval, since c2 − 2·dt2 equals D − c2.
                    fMy = Tro * (dt1 - dt2) - N * dt2 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q4 >= N && N > Q5)
                {
                    // Parabola shifted by Tro + Tri, with each tension adding its own lever term,
                    // Tro·dt1 and Tri·dt2.
                    fMy = Tro * dt1 + Tri * dt2 + ((N + Tro + Tri) * D * (1 - (N + Tro + Tri) / Co) / 2.0);
                }
                else if (Q5 >= N && N > Q8)
                {
                    // In this interval the depth kyoji is solved from a linear relation rather
                    // than fixed. dn4 = (Tro + Tri)/(dt1 − dt2), so dt1 must differ from dt2.
                    dn4 = (Tro + Tri) / (dt1 - dt2);
                    // kyoji is chosen so that Co·kyoji/D equals dn6 below. Expanding dn5 and
                    // dt1d2mdt2 gives dn6 = N + Tro + Tri + dn4·(0.5·D − dt2 − kyoji), which is
                    // the relation this line solves.
                    kyoji = (N + Tro + Tri + ((0.5 * D - dt2) * dn4)) / (Co / D + dn4);
                    // dn5 starts at Tri when kyoji equals 0.5·D − dt2 and grows linearly toward
                    // Tro as kyoji falls by dt1 − dt2.
                    dn5 = Tri + ((Tro - Tri) * ((0.5 * D - dt2 - kyoji) / (dt1 - dt2)));
                    // Tri's share of the same linear change. It is removed from both lever terms
                    // in the moment and added twice into dn6.
                    dt1d2mdt2 = Tri * ((0.5 * D - dt2 - kyoji) / (dt1 - dt2));
                    // dn6 equals Co·kyoji/D by construction of kyoji.
                    dn6 = N + Tro + dn5 + (2.0 * dt1d2mdt2);
                    // The last term dn6·(D − kyoji)/2 has the same form as the first interval's
                    // N·(D − k)/2, with dn6 in place of N.
                    fMy = (Tro - dt1d2mdt2) * dt1 + (dn5 - dt1d2mdt2) * dt2 + dn6 * (D - kyoji) / 2.0;

                }
                else if (Q8 >= N && N > Q10)
                {
                    // Lowest interval, down to Q10 = −4·Tro. dn1 divides by 0.5·D − dt1, so dt1
                    // must not equal half of D.
                    dn1 = (Tro - Tri) / (0.5 * D - dt1);
                    // As above, kyoji makes Co·kyoji/D equal dn3. Substituting dn2 = Tri +
                    // dn1·(0.5·D − dt1 − kyoji) gives dn3 = N + 2·Tro + 2·Tri + 2·dn1·(0.5·D − dt1
                    // − kyoji).
                    kyoji = (N + (2.0 * (Tro + Tri + ((0.5 * D - dt1) * dn1)))) / (Co / D + 2.0 * dn1);
                    // dn2 runs from Tri at kyoji = 0.5·D − dt1 to Tro at kyoji = 0.
                    dn2 = Tri + ((Tro - Tri) * ((0.5 * D - dt1 - kyoji) / (0.5 * D - dt1)));
                    dn3 = N + 2.0 * Tro + 2.0 * dn2;
                    // The lever term (Tro − dn2)·(dt1 + dt2) plus the same dn3·(D − kyoji)/2 form
                    // used in the other solved interval.
                    fMy = (Tro - dn2) * (dt1 + dt2) + dn3 * (D - kyoji) / 2.0;
                }
                else
                {
                    // N outside every tested interval of this chain returns 0.
                    fMy = 0;
                }
            }

            // The curve builder keeps this value's sign for the first half of the curve and
            // negates it for the mirrored half.
            return fMy;
        }
        /// <summary>
        /// Counterpart of IS_Base_SC_fMy_SI with its own base terms and no load_case or bpcode
        /// input. Co = 0.85·B·D·Fc, and both tensions use Ab·F·k without any extra ratio. The
        /// interval tests and formulas repeat those of fMy. make_IS_Base_SC_Nu_SI rebuilds these
        /// exact Co, Tro, Tri and Q values, so the grid and this method stay paired only while both
        /// use the same expressions.
        /// </summary>
        public static double IS_Base_SC_fMu_SI(long no, long ni,
            double Fc, double F,
            double B, double D,
            double Dt1, double Dt2,
             double Ab, double k, double w, double N)
        {

            double dt1 = 0.5 * Dt1;
            double dt2 = 0.5 * Dt2;
            // With B = D = 500 and Fc = 24, Co = 0.85·500·500·24 = 5,100,000, compared with
            // 4,000,000 from fMy's expression for the same inputs.
            double Co = 0.85 * B * D * Fc;

            double fa, fm, Tro, Tri;
            double fMu = 0;
            // fa and fm hold the same value, so Tro and Tri differ only by the counts no and ni.
            fa = F * k;
            fm = fa;
            // Example: no = 2, Ab = 353, F = 235 and k = 1 give 165,910, the same as fMy's case 1
            // value for equal inputs.
            Tro = no * Ab * fa;
            // Unlike fMy there is no dt2/dt1 factor, so Dt1 = 0 does not make Tri undefined here.
            Tri = ni * Ab * fm;

            double kyoji;
            double c1 = 0.5 * D + dt1;
            double c2 = 0.5 * D + dt2;
            double c3 = 0.5 * D - dt1;

            double Q1, Q2, Q3, Q4, Q5, Q6, Q7, Q8, Q9, Q10;
            double dn1, dn2, dn3, dt1d2mdt2, dn4, dn5, dn6;
            // All bounds are computed once, before the ni split. With Co = 5,100,000, D = 500 and
            // dt1 = 200: Q1 = 4,590,000 and Q2 = 4,424,090.
            Q1 = Co * (0.5 * D + dt1) / D;
            Q2 = Co * (0.5 * D + dt1) / D - Tro;
            Q3 = Co * (0.5 * D + dt2) / D - Tro;
            Q4 = Co * (0.5 * D + dt2) / D - (Tro + Tri);
            Q5 = Co * (0.5 * D - dt2) / D - (Tro + Tri);
            Q6 = Co * (0.5 * D - dt1) / D - Tro;
            Q7 = Co * (0.5 * D - dt1) / D - 2.0 * Tro;
            Q8 = Co * (0.5 * D - dt1) / D - 2.0 * (Tro + Tri);
            Q9 = -2.0 * Tro;
            Q10 = -4.0 * Tro;
            // ni = 0 uses the five-interval chain Co, Q1, Q2, Q6, Q7, Q9, as in fMy.
            if (ni == 0)
            {
                if (Co >= N && N > Q1)
                {
                    // Example: N = 5,000,000 with Co = 5,100,000 gives 5e6·500·(1 − 0.98039)/2 ≈
                    // 2.45e7.
                    fMu = N * D * (1 - N / Co) / 2.0;
                }
                else if (Q1 >= N && N > Q2)
                {
                    kyoji = c1;
                    // Depth held at c1. This is continuous with the parabola at N = Q1 for the
                    // reason shown in fMy.
                    fMu = -N * dt1 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q2 >= N && N > Q6)
                {
                    // Shifted by Tro, meeting the c1 interval at N = Q2.
                    fMu = Tro * dt1 + (N + Tro) * D * (1 - (N + Tro) / Co) / 2.0;
                }
                else if (Q6 >= N && N > Q7)
                {
                    kyoji = c3;
                    // Depth held at c3 between Q6 and Q7.
                    fMu = (N + 2.0 * Tro) * dt1 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q7 >= N && N > Q9)
                {
                    // Reaches 0 at N = −2·Tro (Q9), the lower end of the ni = 0 grid from
                    // make_IS_Base_SC_Nu_SI.
                    fMu = (N + 2.0 * Tro) * D * (1 - (N + 2.0 * Tro) / Co) / 2.0;
                }
                else
                {
                    // N outside the tested intervals returns 0.
                    fMu = 0;
                }
            }
            else
            {
                // Any non-zero ni takes the eight-bound chain, with the same formulas as fMy's
                // second branch.
                if (Co >= N && N > Q1)
                {
                    fMu = N * D * (1 - N / Co) / 2.0;
                }
                else if (Q1 >= N && N > Q2)
                {
                    kyoji = c1;
                    // Depth fixed at c1.
                    fMu = -N * dt1 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q2 >= N && N > Q3)
                {
                    // Shifted parabola, valid down to Q3.
                    fMu = Tro * dt1 + (N + Tro) * D * (1 - (N + Tro) / Co) / 2.0;
                }
                else if (Q3 >= N && N > Q4)
                {
                    kyoji = c2;
                    // Depth fixed at c2, meeting the previous interval at Q3.
                    fMu = Tro * (dt1 - dt2) - N * dt2 + Co * kyoji * kyoji / (2.0 * D);
                }
                else if (Q4 >= N && N > Q5)
                {
                    // Parabola shifted by both tensions, each with its own lever term.
                    fMu = Tro * dt1 + Tri * dt2 + ((N + Tro + Tri) * D * (1 - (N + Tro + Tri) / Co) / 2.0);
                }
                else if (Q5 >= N && N > Q8)
                {
                    // dt1 must differ from dt2, otherwise dn4 divides by zero.
                    dn4 = (Tro + Tri) / (dt1 - dt2);
                    // kyoji solves Co·kyoji/D = dn6, as in fMy.
                    kyoji = (N + Tro + Tri + ((0.5 * D - dt2) * dn4)) / (Co / D + dn4);
                    dn5 = Tri + ((Tro - Tri) * ((0.5 * D - dt2 - kyoji) / (dt1 - dt2)));
                    dt1d2mdt2 = Tri * ((0.5 * D - dt2 - kyoji) / (dt1 - dt2));
                    dn6 = N + Tro + dn5 + (2.0 * dt1d2mdt2);
                    fMu = (Tro - dt1d2mdt2) * dt1 + (dn5 - dt1d2mdt2) * dt2 + dn6 * (D - kyoji) / 2.0;
                }
                else if (Q8 >= N && N > Q10)
                {
                    // dt1 must differ from 0.5·D, otherwise dn1 divides by zero.
                    dn1 = (Tro - Tri) / (0.5 * D - dt1);
                    // kyoji makes Co·kyoji/D equal dn3.
                    kyoji = (N + (2.0 * (Tro + Tri + ((0.5 * D - dt1) * dn1)))) / (Co / D + 2.0 * dn1);
                    dn2 = Tri + ((Tro - Tri) * ((0.5 * D - dt1 - kyoji) / (0.5 * D - dt1)));
                    dn3 = N + 2.0 * Tro + 2.0 * dn2;
                    fMu = (Tro - dn2) * (dt1 + dt2) + dn3 * (D - kyoji) / 2.0;
                }
                else
                {
                    // Outside every interval the result is 0.
                    fMu = 0;
                }
            }
            // make_IS_Base_SC_MN_curve_SI uses this for load_case 2 at each interior grid point.
            return fMu;
        }
        /// <summary>
        /// Passes Qa through unless N is strictly below lower_limit_N, in which case it returns 0.
        /// N equal to the limit keeps Qa. With lower_limit_N = −972, N = −1000 returns 0 and N =
        /// −972 returns Qa.
        /// </summary>
        public static double IS_Base_SC_Qa(double Qa, double lower_limit_N, double N)
        {
            // A NaN N compares false here and keeps the incoming value.
            if (N < lower_limit_N)
            {
                Qa = 0;
            }
            // Qa is a by-value parameter, so resetting it does not affect the caller's variable.
            return Qa;
        }
        /// <summary>
        /// Same rule as IS_Base_SC_Qa applied to Qu: zero strictly below lower_limit_N, unchanged
        /// otherwise.
        /// </summary>
        public static double IS_Base_SC_Qu(double Qu, double lower_limit_N, double N)
        {
            // As in IS_Base_SC_Qa, N equal to the limit keeps Qu.
            if (N < lower_limit_N)
            {
                Qu = 0;
            }
            return Qu;
        }
        /// <summary>
        /// Fills N and M with a closed M–N curve and returns the point count. The first half is a
        /// sorted N grid with moments; the second half is the same points in reverse order with
        /// negated moments. The arrays are written in place and must already hold twice the grid
        /// size (see the grid builders). ref is not used to replace them. Any load_case other than
        /// 0, 1 or 2 writes nothing and returns 0.
        /// </summary>
        public static long make_IS_Base_SC_MN_curve_SI(long load_case,
                 long no, long ni, double Fc, double F,
                 double B, double D,
                 double Dt1, double Dt2,
                 double Ab, double k, double w,
                 ref double[] N, ref double[] M, string bpcode)
        {
            // nt stays 0 for an unsupported load_case, so the mirror loop below does not run and 0
            // is returned.
            long nt = 0;
            // Cases 0 and 1 share the fMy pair. The case 0 reductions happen inside both the grid
            // builder and fMy.
            if (load_case == 0 || load_case == 1)
            {

                // Ab is passed as the grid builder's Ae, so the grid's Tro and Tri equal those fMy
                // recomputes for each point.
                nt = make_IS_Base_SC_Ny_SI(load_case, no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, ref N, bpcode);

                // The smallest sorted N is pinned to zero moment instead of being evaluated. With
                // the usual lower bound −2·Tro or −4·Tro, fMy would also give 0 there.
                M[0] = 0;

                // Only interior indexes 1 … nt−2 are evaluated. Each call rebuilds Co, Tro, Tri
                // and the bounds from the arguments.
                for (long i = 1; i < nt - 1; i++)
                {
                    // Each M[i] pairs with the N[i] already sorted in place, so index order is
                    // ascending N.
                    M[i] = IS_Base_SC_fMy_SI(load_case, no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, N[i], bpcode);
                }

                // The largest N, normally Co, is pinned to 0. The first-interval parabola gives 0
                // there as well.
                M[nt - 1] = 0;
            }
            if (load_case == 2)
            {
                // load_case 2 takes its grid from make_IS_Base_SC_Nu_SI, whose Co, Tro and Tri
                // match IS_Base_SC_fMu_SI.
                nt = make_IS_Base_SC_Nu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, ref N);

                // Same end-point pinning as for cases 0 and 1.
                M[0] = 0;

                for (long i = 1; i < nt - 1; i++)
                {
                    // Interior points use the fMu formulas.
                    M[i] = IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, N[i]);
                }

                // Upper end pinned to 0, as above.
                M[nt - 1] = 0;
            }
            // Mirroring: ni1 starts just past the last grid point while i walks back from nt−1 to
            // 0. Example: nt = 38 fills indexes 38 … 75 with N[37] … N[0] and M negated, and
            // returns 76.
            long ni1 = nt;
            for (long i = nt - 1; i >= 0; i--)
            {
                // Sources are always below nt and targets at nt or above, so no source is
                // overwritten before it is copied.
                N[ni1] = N[i];
                // Negating M gives the second half of the closed loop. Its end points stay 0
                // because they were pinned to 0.
                M[ni1] = -M[i];
                ni1++;
            }
            // The returned count is twice the grid size, so N and M must hold at least that many
            // entries.
            nt = ni1;
            double Nmax = 0, Mmax = 0;
            for (long i = 0; i < nt; i++)
            {
                Nmax = System.Math.Max(Nmax, N[i]);
                Mmax = System.Math.Max(Mmax, M[i]);
            }

            double Nmin = Nmax;
            double Mmin = Mmax;
            for (long i = 0; i < nt; i++)
            {
                Nmin = System.Math.Min(Nmin, N[i]);
                Mmin = System.Math.Min(Mmin, M[i]);
            }

            // Only the first nt entries of N and M are meaningful; entries beyond them keep
            // whatever they held.
            return nt;
        }

        /// <summary>
        /// Builds the N grid for load_case 0 and 1. It writes a run of evenly spaced values from a
        /// lower bound up to Co, then Co itself, each interval bound tested by IS_Base_SC_fMy_SI,
        /// 0, and 0.5·Co − (Tro + Tri). It then sorts them ascending and returns the count. The
        /// spaced values sample each interval, and the extra points put vertices exactly where the
        /// formulas switch.
        /// </summary>
        private static long make_IS_Base_SC_Ny_SI(long load_case,
                long no, long ni, double Fc, double F,
                double B, double D,
                double Dt1, double Dt2,
                double Ae, double k, double w,
                ref double[] N, string bpcode)
        {
            long nt = 0;
            long i, j;
            double t;
            double dt1 = 0.5 * Dt1;
            double dt2 = 0.5 * Dt2;
            // Co, the bpcode override, Tro, Tri and the case 0 reduction repeat IS_Base_SC_fMy_SI
            // line for line. If one changes without the other, the grid's bounds no longer
            // coincide with the formula switches.
            double Co = B * D * Fc * 2.0 / 3.0;
            if (bpcode == "C362" || bpcode == "C462")
            {
                Co = B * D * 13;
            }
            // Ae is the value the caller passes as Ab, as in the fMy calls.
            double Tro = no * Ae * F * k;
            double Tri = ni * Ae * F * k * w * dt2 / dt1;

            // Same case 0 reduction as fMy. For the example, Co becomes 2,000,000 and Tro
            // 110,606.7.
            if (load_case == 0)
            {
                Co = Co / 2.0;
                Tro = Tro / 1.5;
                Tri = Tri / 1.5;
            }
            double Q1, Q2, Q3, Q4, Q5, Q6, Q7, Q8;
            // Only some of these bounds are appended below: Q1, Q2, Q6 and Q7 for ni = 0, and
            // Q1–Q5 plus Q8 otherwise. These match the bounds each fMy branch tests.
            Q1 = Co * (0.5 * D + dt1) / D;
            Q2 = Co * (0.5 * D + dt1) / D - Tro;
            Q3 = Co * (0.5 * D + dt2) / D - Tro;
            Q4 = Co * (0.5 * D + dt2) / D - (Tro + Tri);
            Q5 = Co * (0.5 * D - dt2) / D - (Tro + Tri);
            Q6 = Co * (0.5 * D - dt1) / D - Tro;
            Q7 = Co * (0.5 * D - dt1) / D - 2.0 * Tro;
            Q8 = Co * (0.5 * D - dt1) / D - 2.0 * (Tro + Tri);
            double Ntemp, Ntemp2, dd;
            // ni selects both the grid's lower end and the set of bounds added, mirroring fMy's
            // two branches.
            if (ni == 0)
            {
                // For ni = 0 the grid spans −2·Tro, where fMy returns to 0, up to Co.
                Ntemp = Co;
                Ntemp2 = -2.0 * Tro;
                // Thirty equal steps. With Co = 4,000,000 and Tro = 165,910 the step is
                // 4,331,820/30 = 144,394.
                dd = (Ntemp - Ntemp2) / 30.0;
                i = 0;
                t = Ntemp2;
                // The lower end is written first. The loop then adds values while t stays strictly
                // below Co; with exact arithmetic this writes 30 values in total, and rounding in
                // the repeated sum can add a 31st just under Co.
                N[i++] = t;
                t = t + dd;
                // If the step is zero or negative (Co not above the lower end), the first t is not
                // below Co, so the loop does not run and only the fixed points are added.
                while (t < Ntemp)
                {
                    N[i++] = t;
                    t = t + dd;
                }

                // Co is added explicitly because the strict test stops the loop before reaching
                // it.
                N[i++] = Ntemp;
                // These are the bounds of fMy's ni = 0 branch, so the curve has a vertex at each
                // switch.
                N[i++] = Q1;
                N[i++] = Q2;
                N[i++] = Q6;
                N[i++] = Q7;
                // 0 is always included, so the curve has a point at zero axial force.
                N[i++] = 0;
                // With ni = 0 and a non-zero Dt1, Tri is 0, so this point is 0.5·Co − Tro.
                N[i++] = 0.5 * Co - (Tro + Tri);
                // Typically 37 points for ni = 0 (30 spaced values, Co, and 6 extra), or 38 when
                // rounding adds a loop value. The caller's arrays need twice this after mirroring.
                nt = i;
            }
            else
            {
                Ntemp = Co;
                // With inner tensions the grid extends down to −4·Tro, the Q10 bound of fMy's
                // second branch.
                Ntemp2 = -4.0 * Tro;
                dd = (Ntemp - Ntemp2) / 30.0;
                i = 0;
                t = Ntemp2;
                N[i++] = t;
                t = t + dd;
                while (t < Ntemp)
                {
                    N[i++] = t;
                    t = t + dd;
                }

                // As in the ni = 0 branch, Co closes the spaced run.
                N[i++] = Ntemp;
                N[i++] = Q1;
                N[i++] = Q2;
                // Q3, Q4, Q5 and Q8 are the extra switch points of the ni ≠ 0 branch.
                N[i++] = Q3;
                N[i++] = Q4;
                N[i++] = Q5;
                N[i++] = Q8;
                N[i++] = 0;
                // Same extra point as above, now including Tri.
                N[i++] = 0.5 * Co - (Tro + Tri);
                // Typically 39 points (30 spaced values, Co, and 8 extra), or 40 with a rounding
                // extra.
                nt = i;
            }

            // Exchange sort, O(n²) on about 40 values: after pass i, N[i] holds the smallest
            // remaining value. Duplicates, such as a bound that lands exactly on 0 or on a spaced
            // value, are kept, so the curve may repeat an N.
            for (i = 0; i < nt; i++)
            {
                for (j = i + 1; j < nt; j++)
                {
                    // The strict comparison leaves equal values where they are.
                    if (N[i] > N[j])
                    {
                        double temp = N[i];
                        N[i] = N[j];
                        N[j] = temp;
                    }
                }
            }

            // The count of valid entries; N beyond this index is not written.
            return nt;
        }

        /// <summary>
        /// Same grid construction as make_IS_Base_SC_Ny_SI, but built from the base terms of
        /// IS_Base_SC_fMu_SI. Co = 0.85·B·D·Fc, with no bpcode override and no load_case reduction,
        /// and both tensions use Ab·F·k. The appended bounds are the ones fMu tests.
        /// </summary>
        private static long make_IS_Base_SC_Nu_SI(long no, long ni, double Fc, double F,
            double B, double D,
            double Dt1, double Dt2,
            double Ab, double k, double w,
            ref double[] N)
        {
            long nt = 0;
            long i, j;
            double t;
            double dt1 = 0.5 * Dt1;
            double dt2 = 0.5 * Dt2;
            // Must stay identical to fMu's Co. For B = D = 500 and Fc = 24 it is 5,100,000.
            double Co = 0.85 * B * D * Fc;
            double fa, fm, Tro, Tri;
            // fa and fm hold the same value, as in fMu.
            fa = F * k;
            fm = fa;

            // These must equal fMu's Tro and Tri so the Q points coincide with its interval
            // bounds.
            Tro = no * Ab * fa;
            Tri = ni * Ab * fm;
            double Q1, Q2, Q3, Q4, Q5, Q6, Q7, Q8;
            // Same bounds as in fMu. Only those used by the chosen branch are appended.
            Q1 = Co * (0.5 * D + dt1) / D;
            Q2 = Co * (0.5 * D + dt1) / D - Tro;
            Q3 = Co * (0.5 * D + dt2) / D - Tro;
            Q4 = Co * (0.5 * D + dt2) / D - (Tro + Tri);
            Q5 = Co * (0.5 * D - dt2) / D - (Tro + Tri);
            Q6 = Co * (0.5 * D - dt1) / D - Tro;
            Q7 = Co * (0.5 * D - dt1) / D - 2.0 * Tro;
            Q8 = Co * (0.5 * D - dt1) / D - 2.0 * (Tro + Tri);
            double Ntemp, Ntemp2, dd;
            // ni decides the lower end and the extra bounds, as in the load_case 0/1 grid.
            if (ni == 0)
            {
                Ntemp = Co;
                // Lower end −2·Tro. With Tro = 165,910 and Co = 5,100,000 the step is 5,431,820/30
                // ≈ 181,061.
                Ntemp2 = -2.0 * Tro;
                dd = (Ntemp - Ntemp2) / 30.0;
                i = 0;
                t = Ntemp2;
                N[i++] = t;
                t = t + dd;
                // Strict comparison: Co itself is added after the loop.
                while (t < Ntemp)
                {
                    N[i++] = t;
                    t = t + dd;
                }

                // Co closes the spaced run.
                N[i++] = Ntemp;
                // Bounds of fMu's ni = 0 branch.
                N[i++] = Q1;
                N[i++] = Q2;
                N[i++] = Q6;
                N[i++] = Q7;
                N[i++] = 0;
                // With ni = 0, Tri is 0, so this is 0.5·Co − Tro, which is 2,384,090 in the
                // example.
                N[i++] = 0.5 * Co - (Tro + Tri);
                nt = i;
            }
            else
            {
                Ntemp = Co;
                // Lower end −4·Tro for ni ≠ 0, matching Q10 in fMu.
                Ntemp2 = -4.0 * Tro;
                dd = (Ntemp - Ntemp2) / 30.0;
                i = 0;
                t = Ntemp2;
                N[i++] = t;
                t = t + dd;
                while (t < Ntemp)
                {
                    N[i++] = t;
                    t = t + dd;
                }
                // Co, then the six bounds of the second branch, 0, and the midpoint value.
                N[i++] = Ntemp;
                N[i++] = Q1;
                N[i++] = Q2;
                N[i++] = Q3;
                N[i++] = Q4;
                N[i++] = Q5;
                N[i++] = Q8;
                N[i++] = 0;
                N[i++] = 0.5 * Co - (Tro + Tri);
                nt = i;
            }
            // Same ascending exchange sort as the load_case 0/1 grid; duplicates stay.
            for (i = 0; i < nt; i++)
            {
                for (j = i + 1; j < nt; j++)
                {
                    if (N[i] > N[j])
                    {
                        double temp = N[i];
                        N[i] = N[j];
                        N[j] = temp;
                    }
                }
            }
            // About 37–40 entries, depending on ni and rounding.
            return nt;
        }
        /// <summary>
        /// Splits name at its first '-' into a prefix (seihin) and a suffix that keeps the dash
        /// (F_flg). "S302-2" gives "S302" and "-2", "H4040A" gives "H4040A" and "", and "-1" gives
        /// "" and "-1". A null name throws at name.Length.
        /// </summary>
        private static void sub_IS_Base_Name(string name, ref string seihin, ref string F_flg)
        {
            int i;
            long len = name.Length;
            // Defaults cover the no-dash case: the whole name is the prefix and the suffix is
            // empty.
            seihin = name;
            F_flg = "";
            for (i = 0; i < len; i++)
            {
                // Scans from the left, so the earliest dash decides the split.
                if (name[i] == '-')
                {
                    // The suffix includes the '-', which is why callers compare against "-1", "-2"
                    // and "-3".
                    F_flg = name.Substring(i);
                    seihin = name.Substring(0, i);
                    // Only the first dash splits. "S302-2-1" yields the suffix "-2-1", which
                    // matches none of the suffix tests.
                    break;
                }
            }
        }
        /// <summary>
        /// Returns true when name is a listed S, T or C code with suffix -1, -2 or -3, or a listed
        /// H code with any suffix. An empty name or an unlisted code returns false.
        /// </summary>
        public static bool IS_Base_seihin_check(string name)
        {
            string f = "";
            string h = "";

            // h and f are overwritten by the split, so their initial values are irrelevant.
            sub_IS_Base_Name(name, ref h, ref f);
            // Exact, case-sensitive match of the prefix against the S, T and C codes. Lowercase or
            // padded prefixes do not match.
            if (strcmp(h, "S15") == 0 || strcmp(h, "S151") == 0 || strcmp(h, "S17") == 0 || strcmp(h, "S171") == 0 || strcmp(h, "S200") == 0 || strcmp(h, "S201") == 0 || strcmp(h, "S250") == 0 || strcmp(h, "S251") == 0 || strcmp(h, "S252") == 0 || strcmp(h, "S253") == 0 || strcmp(h, "S301") == 0 || strcmp(h, "S302") == 0 || strcmp(h, "S303") == 0 || strcmp(h, "S304") == 0 || strcmp(h, "S351") == 0 || strcmp(h, "S352") == 0 || strcmp(h, "S353") == 0 || strcmp(h, "S354") == 0 || strcmp(h, "S401") == 0 || strcmp(h, "S402") == 0 || strcmp(h, "S403") == 0 || strcmp(h, "S404") == 0 || strcmp(h, "S451") == 0 || strcmp(h, "S452") == 0 || strcmp(h, "S453") == 0 || strcmp(h, "S454") == 0 || strcmp(h, "S501") == 0 || strcmp(h, "S502") == 0 || strcmp(h, "S503") == 0 || strcmp(h, "S504") == 0 || strcmp(h, "S551") == 0 || strcmp(h, "S552") == 0 || strcmp(h, "S553") == 0 || strcmp(h, "S554") == 0 || strcmp(h, "T253") == 0 || strcmp(h, "T302") == 0 || strcmp(h, "T303") == 0 || strcmp(h, "T304") == 0 || strcmp(h, "T351") == 0 || strcmp(h, "T352") == 0 || strcmp(h, "T401") == 0 || strcmp(h, "T451") == 0 || strcmp(h, "C19") == 0 || strcmp(h, "C21") == 0 || strcmp(h, "C261") == 0 || strcmp(h, "C262") == 0 || strcmp(h, "C311") == 0 || strcmp(h, "C312") == 0 || strcmp(h, "C361") == 0 || strcmp(h, "C362") == 0 || strcmp(h, "C411") == 0 || strcmp(h, "C412") == 0 || strcmp(h, "C413") == 0 || strcmp(h, "C461") == 0 || strcmp(h, "C462") == 0 || strcmp(h, "C463") == 0 || strcmp(h, "C501") == 0 || strcmp(h, "C502") == 0 || strcmp(h, "C503") == 0 || strcmp(h, "C551") == 0 || strcmp(h, "C552") == 0 || strcmp(h, "C553") == 0)
            {
                // Here all three suffixes are accepted for every listed prefix. Which suffixes get
                // a thickness limit is decided separately in the size checks.
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0 || strcmp(f, "-3") == 0)
                {
                    return true;
                }
            }
            // The H test splits name again itself, so the full name is passed rather than the
            // prefix.
            if (IS_Base_seihin_check_H(name))
            {
                return true;
            }
            // Reached when neither the S/T/C test nor the H test matches.
            return false;
        }
      
        /// <summary>
        /// Returns true only when the prefix is one of the listed H codes. The suffix is split off
        /// but never tested, so "H4040A-9" also passes. H4042A and H7030A appear only with the A
        /// ending.
        /// </summary>
        private static bool IS_Base_seihin_check_H(string name)
        {
            string f = "";
            string h = "";

            // Only the prefix h is used.
            sub_IS_Base_Name(name, ref h, ref f);

            // Each code appears once with A and, except H4042 and H7030, once with X.
            if (strcmp(h, "H2020A") == 0 || strcmp(h, "H2525A") == 0 || strcmp(h, "H3015A") == 0 || strcmp(h, "H3020A") == 0 || strcmp(h, "H3030A") == 0 || strcmp(h, "H3517A") == 0 || strcmp(h, "H3525A") == 0 || strcmp(h, "H3535A") == 0 || strcmp(h, "H4020A") == 0 || strcmp(h, "H4030A") == 0 || strcmp(h, "H4040A") == 0 || strcmp(h, "H4041A") == 0 || strcmp(h, "H4042A") == 0 || strcmp(h, "H4520A") == 0 || strcmp(h, "H4530A") == 0 || strcmp(h, "H5020A") == 0 || strcmp(h, "H5030A") == 0 || strcmp(h, "H5031A") == 0 || strcmp(h, "H6020A") == 0 || strcmp(h, "H6030A") == 0 || strcmp(h, "H7030A") == 0 || strcmp(h, "H2020X") == 0 || strcmp(h, "H2525X") == 0 || strcmp(h, "H3015X") == 0 || strcmp(h, "H3020X") == 0 || strcmp(h, "H3030X") == 0 || strcmp(h, "H3517X") == 0 || strcmp(h, "H3525X") == 0 || strcmp(h, "H3535X") == 0 || strcmp(h, "H4020X") == 0 || strcmp(h, "H4030X") == 0 || strcmp(h, "H4040X") == 0 || strcmp(h, "H4041X") == 0 || strcmp(h, "H4520X") == 0 || strcmp(h, "H4530X") == 0 || strcmp(h, "H5020X") == 0 || strcmp(h, "H5030X") == 0 || strcmp(h, "H5031X") == 0 || strcmp(h, "H6020X") == 0 || strcmp(h, "H6030X") == 0)
            {
                return true;
            }
            // An unlisted or empty prefix ends here.
            return false;
        }
        /// <summary>
        /// Returns a value chosen from the prefix's first letter and the suffix. S or T with -1,
        /// -2, -3 gives 235, 295, 325; C with -1, -2 gives 235, 325. An H prefix whose sixth
        /// character is A or X gives 235 or 325, whatever the suffix. Only the first letter is
        /// checked for S, T and C, so an unlisted code such as "S999-1" still returns 235. Anything
        /// else returns 0.
        /// </summary>
        public static double IS_Base_Member_F(string name)
        {
            string f = "";
            string h = "";

            sub_IS_Base_Name(name, ref h, ref f);
            // Guards the h[0] reads below: a name that is empty or starts with '-' has an empty
            // prefix.
            if (h.Length == 0)
            {
                return 0;
            }
            // S or T with an unlisted suffix falls through to the later checks, none of which
            // match these letters, and ends at 0.
            if (h[0] == 'S' || h[0] == 'T')
            {

                // The suffix must match exactly, so "-01" or "-1 " returns 0.
                if (strcmp(f, "-1") == 0)
                {
                    return 235;
                }
                if (strcmp(f, "-2") == 0)
                {
                    return 295;
                }
                if (strcmp(f, "-3") == 0)
                {
                    return 325;
                }
            }
            // C has no -3 entry here, so "C311-3" returns 0.
            if (h[0] == 'C')
            {
                // Same value as the S/T -1 case.
                if (strcmp(f, "-1") == 0)
                {
                    return 235;
                }
                if (strcmp(f, "-2") == 0)
                {
                    return 325;
                }
            }
            // Index 5 is the sixth character, e.g. 'A' in "H4040A". The Length > 5 test prevents
            // an out-of-range read for short prefixes such as "H40".
            if (h[0] == 'H' && h.Length > 5 && h[5] == 'A')
            {
                return 235;
            }
            // An H prefix with any other sixth character falls to 0.
            if (h[0] == 'H' && h.Length > 5 && h[5] == 'X')
            {
                return 325;
            }
            // Reached for every other first letter and for unmatched suffixes.
            return 0;
        }

        /// <summary>
        /// Checks a square tube against the listed codes. Bx and By must agree within 1e-5, B must
        /// equal the code's tabulated width within 1e-5, and the suffix selects the largest allowed
        /// t (tmax). Returns true only when such a tmax exists and t does not exceed it after
        /// scaling by 100 and truncation. Example: "S302-3" with Bx = By = 300 and t = 9 gives tmax
        /// 9 and 900 ≤ 900, so true; t = 9.5 gives 950 &gt; 900, false.
        /// </summary>
        public static bool IS_Base_Column_Size_Check_RBox(string name, double Bx, double By, double t)
        {
            string f = "";
            string h = "";
            // tmax = 0 means no matching entry. The final test rejects that, so an unknown code, a
            // wrong width or an untabulated suffix all return false.
            double tmax = 0;
            double B = Bx;
            // Non-square input is rejected before the name is parsed.
            if (System.Math.Abs(Bx - By) > 0.00001)
            {
                return false;
            }
            // Only the prefix and suffix are compared; the rest of the name plays no part.
            sub_IS_Base_Name(name, ref h, ref f);
            // Each block is an independent if, not else-if. Since a prefix can equal only one
            // code, at most one block sets tmax.
            if (strcmp(h, "S15") == 0)
            {

                // The width must match the code's value. S15 with B = 175 leaves tmax at 0 and
                // fails.
                if (System.Math.Abs(B - 150) < 0.00001)
                {
                    // S15 and S17 give -1 and -2 different limits, 9 and 6.
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 9;
                    }
                    if (strcmp(f, "-2") == 0)
                    {
                        tmax = 6;
                    }
                }
            }
            // -1 and -2 share one limit here; -3 has no entry for this code.
            if (strcmp(h, "S151") == 0)
            {
                if (System.Math.Abs(B - 150) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            // Same limits as S15, at width 175.
            if (strcmp(h, "S17") == 0)
            {
                if (System.Math.Abs(B - 175) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 9;
                    }
                    if (strcmp(f, "-2") == 0)
                    {
                        tmax = 6;
                    }
                }
            }
            // Same shared 12 as S151, at width 175.
            if (strcmp(h, "S171") == 0)
            {
                if (System.Math.Abs(B - 175) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            // From S200 on, -1 and -2 share one limit per code.
            if (strcmp(h, "S200") == 0)
            {
                if (System.Math.Abs(B - 200) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            // Width 200 again, with a larger limit of 12.
            if (strcmp(h, "S201") == 0)
            {
                if (System.Math.Abs(B - 200) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            // The four width-250 codes step up as 6, 9, 12 and 16.
            if (strcmp(h, "S250") == 0)
            {
                if (System.Math.Abs(B - 250) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 6;
                    }
                }
            }
            if (strcmp(h, "S251") == 0)
            {
                if (System.Math.Abs(B - 250) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "S252") == 0)
            {
                if (System.Math.Abs(B - 250) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            // The largest width-250 limit. -3 is not tabulated for any width-250 code.
            if (strcmp(h, "S253") == 0)
            {
                if (System.Math.Abs(B - 250) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            // Width-300 codes start here; S301 tabulates only -1 and -2.
            if (strcmp(h, "S301") == 0)
            {
                if (System.Math.Abs(B - 300) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            // From S302 on, -3 has its own limit, smaller than the shared -1/-2 value (9 against
            // 12 here).
            if (strcmp(h, "S302") == 0)
            {
                if (System.Math.Abs(B - 300) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    // A -3 suffix is matched separately, so S302-3 allows 9 while S302-1 allows
                    // 12.
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "S303") == 0)
            {
                if (System.Math.Abs(B - 300) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            // The largest width-300 S limits: 19 for -1/-2 and 16 for -3.
            if (strcmp(h, "S304") == 0)
            {
                if (System.Math.Abs(B - 300) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 19;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            // The width-350 codes repeat the 12/9, 16/12, 19/16, 22/19 steps that the later widths
            // also use.
            if (strcmp(h, "S351") == 0)
            {
                if (System.Math.Abs(B - 350) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "S352") == 0)
            {
                if (System.Math.Abs(B - 350) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            if (strcmp(h, "S353") == 0)
            {
                if (System.Math.Abs(B - 350) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 19;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            // Largest limits for width 350: 22 and 19.
            if (strcmp(h, "S354") == 0)
            {
                if (System.Math.Abs(B - 350) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 22;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 19;
                    }
                }
            }
            // Width 400 follows the same four steps as width 350.
            if (strcmp(h, "S401") == 0)
            {
                if (System.Math.Abs(B - 400) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "S402") == 0)
            {
                if (System.Math.Abs(B - 400) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            if (strcmp(h, "S403") == 0)
            {
                if (System.Math.Abs(B - 400) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 19;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            if (strcmp(h, "S404") == 0)
            {
                if (System.Math.Abs(B - 400) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 22;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 19;
                    }
                }
            }
            // Width 450, same step pattern.
            if (strcmp(h, "S451") == 0)
            {
                if (System.Math.Abs(B - 450) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "S452") == 0)
            {
                if (System.Math.Abs(B - 450) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            if (strcmp(h, "S453") == 0)
            {
                if (System.Math.Abs(B - 450) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 19;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            if (strcmp(h, "S454") == 0)
            {
                if (System.Math.Abs(B - 450) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 22;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 19;
                    }
                }
            }
            // Width 500, same step pattern.
            if (strcmp(h, "S501") == 0)
            {
                if (System.Math.Abs(B - 500) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "S502") == 0)
            {
                if (System.Math.Abs(B - 500) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            if (strcmp(h, "S503") == 0)
            {
                if (System.Math.Abs(B - 500) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 19;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            if (strcmp(h, "S504") == 0)
            {
                if (System.Math.Abs(B - 500) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 22;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 19;
                    }
                }
            }
            // Width 550, same step pattern.
            if (strcmp(h, "S551") == 0)
            {
                if (System.Math.Abs(B - 550) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "S552") == 0)
            {
                if (System.Math.Abs(B - 550) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            if (strcmp(h, "S553") == 0)
            {
                if (System.Math.Abs(B - 550) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 19;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            // S554 carries the largest S limits in this check: 22 for -1/-2 and 19 for -3.
            if (strcmp(h, "S554") == 0)
            {
                if (System.Math.Abs(B - 550) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 22;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 19;
                    }
                }
            }
            // T codes use the same widths as S codes. T253 accepts only -1 and -2, with limit 16.
            if (strcmp(h, "T253") == 0)
            {
                if (System.Math.Abs(B - 250) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                }
            }

            // T302 to T304 repeat the limits of S302 to S304.
            if (strcmp(h, "T302") == 0)
            {
                if (System.Math.Abs(B - 300) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "T303") == 0)
            {
                if (System.Math.Abs(B - 300) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            if (strcmp(h, "T304") == 0)
            {
                if (System.Math.Abs(B - 300) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 19;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            // T351 and T352 match S351 and S352.
            if (strcmp(h, "T351") == 0)
            {
                if (System.Math.Abs(B - 350) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "T352") == 0)
            {
                if (System.Math.Abs(B - 350) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 12;
                    }
                }
            }
            // T401 matches S401.
            if (strcmp(h, "T401") == 0)
            {
                if (System.Math.Abs(B - 400) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            // T451 matches S451 and is the last tube code.
            if (strcmp(h, "T451") == 0)
            {
                if (System.Math.Abs(B - 450) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                    if (strcmp(f, "-3") == 0)
                    {
                        tmax = 9;
                    }
                }
            }

            // t and tmax go through the same ×100 truncation, so t equal to tmax always passes,
            // and t up to just under 0.01 above tmax also passes (t = 9.009 gives 900). A zero or
            // negative t passes whenever tmax is positive.
            if (tmax > 0 && (long)((t * 100.0)) <= (long)((tmax * 100.0)))
            {
                return true;
            }

            // Reached for non-matching codes, widths and suffixes, and for t above the limit.
            return false;
        }
        /// <summary>
        /// Same pattern as the square-tube check, keyed on diameter D alone. Each C code allows one
        /// or two diameters within 1e-5, and -1 or -2 selects tmax. Example: "C362-2" with D =
        /// 355.6 and t = 12.7 gives tmax 12.7, so true; the same name with D = 355.0 leaves tmax 0
        /// and returns false.
        /// </summary>
        public static bool IS_Base_Column_Size_Check_Pipe(string name, double D, double t)
        {
            string f = "";
            string h = "";
            double tmax = 0.0;
            // Only the prefix and suffix are used; there is no separate width pair to compare,
            // unlike the tube check.
            sub_IS_Base_Name(name, ref h, ref f);

            // C19, C21, C261 and C262 tabulate only -1; their -2 names get tmax 0 and fail.
            if (strcmp(h, "C19") == 0)
            {
                // D is compared with a 1e-5 tolerance, so 190.71 fails.
                if (System.Math.Abs(D - 190.7) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 8.2;
                    }

                }
            }

            if (strcmp(h, "C21") == 0)
            {
                if (System.Math.Abs(D - 216.3) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }

                }
            }

            // C261 and C262 share the diameter 267.4 and differ in limit, 12.7 against 16.
            if (strcmp(h, "C261") == 0)
            {
                if (System.Math.Abs(D - 267.4) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }

                }
            }

            if (strcmp(h, "C262") == 0)
            {
                if (System.Math.Abs(D - 267.4) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }

                }
            }

            // C311 is the first code with a -2 entry. The else-if changes nothing, since the two
            // suffix tests cannot both match.
            if (strcmp(h, "C311") == 0)
            {
                if (System.Math.Abs(D - 318.5) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }

            // The -1 limit 16 exceeds the -2 limit 12.7, as in the other two-suffix codes.
            if (strcmp(h, "C312") == 0)
            {
                if (System.Math.Abs(D - 318.5) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12.7;
                    }
                }
            }
            // C361 and C362 repeat the C311/C312 limits at diameter 355.6.
            if (strcmp(h, "C361") == 0)
            {
                if (System.Math.Abs(D - 355.6) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "C362") == 0)
            {
                if (System.Math.Abs(D - 355.6) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12.7;
                    }
                }
            }
            // From C411 on, two diameters are tabulated per code. Both blocks run, but D cannot be
            // within 1e-5 of both 400.0 and 406.4, so at most one sets tmax.
            if (strcmp(h, "C411") == 0)
            {
                if (System.Math.Abs(D - 400.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
                // At the second diameter the -1 limit becomes 12.7 instead of 12, while -2 stays
                // 9.
                if (System.Math.Abs(D - 406.4) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            // C412 gives 16 for -1 at both diameters, and 12 or 12.7 for -2.
            if (strcmp(h, "C412") == 0)
            {
                if (System.Math.Abs(D - 400.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
                if (System.Math.Abs(D - 406.4) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12.7;
                    }
                }
            }
            // C413 and C463 tabulate only -1, with 19 at either diameter.
            if (strcmp(h, "C413") == 0)
            {
                if (System.Math.Abs(D - 400.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 19;
                    }

                }
                if (System.Math.Abs(D - 406.4) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 19;
                    }

                }
            }
            // Diameters 450.0 and 457.2, with the same limit split as C411.
            if (strcmp(h, "C461") == 0)
            {
                if (System.Math.Abs(D - 450.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
                if (System.Math.Abs(D - 457.2) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            // Same pattern as C412.
            if (strcmp(h, "C462") == 0)
            {
                if (System.Math.Abs(D - 450.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
                if (System.Math.Abs(D - 457.2) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12.7;
                    }
                }
            }
            if (strcmp(h, "C463") == 0)
            {
                if (System.Math.Abs(D - 450.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 19;
                    }

                }
                if (System.Math.Abs(D - 457.2) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 19;
                    }
                }
            }
            // Diameters 500.0 and 508.0. The -1 limit is 12 or 12.7 depending on D.
            if (strcmp(h, "C501") == 0)
            {
                if (System.Math.Abs(D - 500.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
                if (System.Math.Abs(D - 508.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "C502") == 0)
            {
                if (System.Math.Abs(D - 500.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
                if (System.Math.Abs(D - 508.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12.7;
                    }
                }
            }
            // C503 tabulates -2 as well, with 16 at both diameters.
            if (strcmp(h, "C503") == 0)
            {
                if (System.Math.Abs(D - 500.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 19;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                }
                if (System.Math.Abs(D - 508.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 19;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                }
            }
            // Diameters 550.0 and 558.8.
            if (strcmp(h, "C551") == 0)
            {
                if (System.Math.Abs(D - 550.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
                if (System.Math.Abs(D - 558.8) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 9;
                    }
                }
            }
            if (strcmp(h, "C552") == 0)
            {
                if (System.Math.Abs(D - 550.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12;
                    }
                }
                if (System.Math.Abs(D - 558.8) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 12.7;
                    }
                }
            }
            // C553 carries the largest limits in this check: 22 for -1 at both diameters.
            if (strcmp(h, "C553") == 0)
            {
                if (System.Math.Abs(D - 550.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 22;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                }
                if (System.Math.Abs(D - 558.8) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        tmax = 22;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        tmax = 16;
                    }
                }
            }

            // Same truncated ×100 comparison as the tube check. Fractional limits such as 12.7
            // still pass for t = 12.7, because both sides are computed the same way.
            if (tmax > 0 && (long)((t * 100.0)) <= (long)((tmax * 100.0)))
            {
                return true;
            }
            // Reached when no entry matched or t exceeds the limit.
            return false;
        }
        /// <summary>
        /// Checks H, B, tw and tf against a min–max range per listed H code; the A and X variants
        /// share a range. Each comparison scales by 10 and truncates toward zero. Values up to just
        /// under 0.1 above a maximum still pass, and any value below one of the listed minima
        /// fails, because all of them are whole tenths.
        /// </summary>
        public static bool IS_Base_Column_Size_Check_H(string name, double H, double B, double tw, double tf)
        {
            string f = "";
            string h = "";
            // All bounds start at 0. An unlisted code keeps them there and passes only if every
            // dimension truncates to 0 (magnitude below 0.1), so real sizes return false.
            double hmin = 0, hmax = 0, bmin = 0, bmax = 0, twmin = 0, twmax = 0, tfmin = 0, tfmax = 0;

            // The suffix is split off but not used in this check.
            sub_IS_Base_Name(name, ref h, ref f);

            // A fixed size written as min = max. H must lie in [200.0, 200.1): 200.05 truncates to
            // 2000 and passes.
            if (strcmp(h, "H2020A") == 0 || strcmp(h, "H2020X") == 0)
            {
                hmin = 200;
                hmax = 200;
                bmin = 200;
                bmax = 200;
                twmin = 8;
                twmax = 8;
                tfmin = 12;
                tfmax = 12;
            }

            // Example: H = 248, B = 250, tw = 9, tf = 14 is inside every range, so true. tf =
            // 14.05 truncates to 140 and still passes; tw = 7.95 truncates to 79 and fails.
            if (strcmp(h, "H2525A") == 0 || strcmp(h, "H2525X") == 0)
            {
                hmin = 244;
                hmax = 250;
                bmin = 249;
                bmax = 252;
                twmin = 8;
                twmax = 11;
                tfmin = 11;
                tfmax = 14;
            }
            // Bounds such as tw 5.5 to 6.5 become 55 and 65 after scaling, so truncation still
            // lines up with them.
            if (strcmp(h, "H3015A") == 0 || strcmp(h, "H3015X") == 0)
            {
                hmin = 298;
                hmax = 300;
                bmin = 149;
                bmax = 150;
                twmin = 5.5;
                twmax = 6.5;
                tfmin = 8;
                tfmax = 9;
            }
            // B, tw and tf are fixed for this code while H may range from 294 to 300.
            if (strcmp(h, "H3020A") == 0 || strcmp(h, "H3020X") == 0)
            {
                hmin = 294;
                hmax = 300;
                bmin = 200;
                bmax = 200;
                twmin = 8;
                twmax = 8;
                tfmin = 12;
                tfmax = 12;
            }
            // Every dimension has a range here.
            if (strcmp(h, "H3030A") == 0 || strcmp(h, "H3030X") == 0)
            {
                hmin = 294;
                hmax = 300;
                bmin = 299;
                bmax = 302;
                twmin = 9;
                twmax = 12;
                tfmin = 12;
                tfmax = 15;
            }
            if (strcmp(h, "H3517A") == 0 || strcmp(h, "H3517X") == 0)
            {
                hmin = 346;
                hmax = 350;
                bmin = 174;
                bmax = 175;
                twmin = 6;
                twmax = 7;
                tfmin = 9;
                tfmax = 11;
            }
            if (strcmp(h, "H3525A") == 0 || strcmp(h, "H3525X") == 0)
            {
                hmin = 336;
                hmax = 340;
                bmin = 249;
                bmax = 250;
                twmin = 8;
                twmax = 9;
                tfmin = 12;
                tfmax = 14;
            }
            // One of the widest ranges: H 338–350, B 348–354, tf 13–19.
            if (strcmp(h, "H3535A") == 0 || strcmp(h, "H3535X") == 0)
            {
                hmin = 338;
                hmax = 350;
                bmin = 348;
                bmax = 354;
                twmin = 10;
                twmax = 13;
                tfmin = 13;
                tfmax = 19;
            }
            if (strcmp(h, "H4020A") == 0 || strcmp(h, "H4020X") == 0)
            {
                hmin = 396;
                hmax = 400;
                bmin = 199;
                bmax = 200;
                twmin = 7;
                twmax = 8;
                tfmin = 11;
                tfmax = 13;
            }
            if (strcmp(h, "H4030A") == 0 || strcmp(h, "H4030X") == 0)
            {
                hmin = 386;
                hmax = 390;
                bmin = 299;
                bmax = 300;
                twmin = 9;
                twmax = 10;
                tfmin = 14;
                tfmax = 16;
            }
            // tw may range from 11 to 18 for this code.
            if (strcmp(h, "H4040A") == 0 || strcmp(h, "H4040X") == 0)
            {
                hmin = 388;
                hmax = 400;
                bmin = 398;
                bmax = 405;
                twmin = 11;
                twmax = 18;
                tfmin = 15;
                tfmax = 21;
            }
            // H4041 is a fixed size: every min equals its max.
            if (strcmp(h, "H4041A") == 0 || strcmp(h, "H4041X") == 0)
            {
                hmin = 400;
                hmax = 400;
                bmin = 408;
                bmax = 408;
                twmin = 21;
                twmax = 21;
                tfmin = 21;
                tfmax = 21;
            }
            // Only the A code is listed for this range. "H4042X" keeps every bound at 0 and fails.
            if (strcmp(h, "H4042A") == 0)
            {
                hmin = 406;
                hmax = 414;
                bmin = 403;
                bmax = 405;
                twmin = 16;
                twmax = 18;
                tfmin = 24;
                tfmax = 28;
            }
            if (strcmp(h, "H4520A") == 0 || strcmp(h, "H4520X") == 0)
            {
                hmin = 446;
                hmax = 450;
                bmin = 199;
                bmax = 200;
                twmin = 8;
                twmax = 9;
                tfmin = 12;
                tfmax = 14;
            }
            if (strcmp(h, "H4530A") == 0 || strcmp(h, "H4530X") == 0)
            {
                hmin = 434;
                hmax = 440;
                bmin = 299;
                bmax = 300;
                twmin = 10;
                twmax = 11;
                tfmin = 15;
                tfmax = 18;
            }
            // Same shape as the other depth-by-width codes, with H 496–500.
            if (strcmp(h, "H5020A") == 0 || strcmp(h, "H5020X") == 0)
            {
                hmin = 496;
                hmax = 500;
                bmin = 199;
                bmax = 200;
                twmin = 9;
                twmax = 10;
                tfmin = 14;
                tfmax = 16;
            }
            if (strcmp(h, "H5030A") == 0 || strcmp(h, "H5030X") == 0)
            {
                hmin = 482;
                hmax = 488;
                bmin = 300;
                bmax = 300;
                twmin = 11;
                twmax = 11;
                tfmin = 15;
                tfmax = 18;
            }
            // Another fixed size, with every min equal to its max.
            if (strcmp(h, "H5031A") == 0 || strcmp(h, "H5031X") == 0)
            {
                hmin = 494;
                hmax = 494;
                bmin = 302;
                bmax = 302;
                twmin = 13;
                twmax = 13;
                tfmin = 21;
                tfmax = 21;
            }
            if (strcmp(h, "H6020A") == 0 || strcmp(h, "H6020X") == 0)
            {
                hmin = 596;
                hmax = 600;
                bmin = 199;
                bmax = 200;
                twmin = 10;
                twmax = 11;
                tfmin = 15;
                tfmax = 17;
            }
            // B and tw are fixed; H and tf vary.
            if (strcmp(h, "H6030A") == 0 || strcmp(h, "H6030X") == 0)
            {
                hmin = 582;
                hmax = 588;
                bmin = 300;
                bmax = 300;
                twmin = 12;
                twmax = 12;
                tfmin = 17;
                tfmax = 20;
            }
            // As with H4042A, H7030A has no X counterpart.
            if (strcmp(h, "H7030A") == 0)
            {
                hmin = 692;
                hmax = 700;
                bmin = 300;
                bmax = 300;
                twmin = 13;
                twmax = 13;
                tfmin = 20;
                tfmax = 24;
            }

            // All eight comparisons must hold. Truncation toward zero means a negative input
            // between −0.1 and 0 counts as 0.
            if ((long)((hmin * 10.0)) <= (long)((H * 10.0)) && (long)((H * 10.0)) <= (long)((hmax * 10.0)) && (long)((bmin * 10.0)) <= (long)((B * 10.0)) && (long)((B * 10.0)) <= (long)((bmax * 10.0))
            && (long)((twmin * 10.0)) <= (long)((tw * 10.0)) && (long)((tw * 10.0)) <= (long)((twmax * 10.0))
            && (long)((tfmin * 10.0)) <= (long)((tf * 10.0)) && (long)((tf * 10.0)) <= (long)((tfmax * 10.0)))
            {
                // Every dimension is within its range for the matched code.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns a value of N in two linear pieces bounded by Ny and Ty. For N in (Ny − Ty, Ny]
        /// it is 0.4·N. For N in (−Ty, Ny − Ty] it is the smaller of 0.4·(N + Ty) and 0.4·(Ny −
        /// Ty). N above Ny, or at or below −Ty, gives 0.
        /// </summary>
        public static double IS_Base_SC_Qfy(double N, double Ny, double Ty)
        {
            double Qfy = 0;
            // Example Ny = 1000, Ty = 200: N = 900 falls here and gives 360.
            if (Ny >= N && N > Ny - Ty)
            {
                Qfy = 0.4 * N;
            }
            else if (Ny - Ty >= N && N > -Ty)
            {
                // Same example: N = 500 gives min(280, 320) = 280, and N = 700 gives min(360, 320)
                // = 320. At N = 800 both pieces give 320, so the result is continuous at Ny − Ty,
                // and it falls to 0 at N = −Ty.
                Qfy = System.Math.Min(0.4 * (N + Ty), 0.4 * (Ny - Ty));
            }

            // With Ty = 0 the first piece is empty, and the second becomes 0.4·N on (0, Ny].
            return Qfy;
        }

        /// <summary>
        /// Same two-piece shape as IS_Base_SC_Qfy, with factor 0.5 instead of 0.4.
        /// </summary>
        public static double IS_Base_SC_Qfu(double N, double Nu, double Tu)
        {
            double Qfu = 0;
            // Nu = 1000, Tu = 200: N = 900 gives 450.
            if (Nu >= N && N > Nu - Tu)
            {
                Qfu = 0.5 * N;
            }
            else if (Nu - Tu >= N && N > -Tu)
            {
                // Same bounds: N = 500 gives min(350, 400) = 350. The two pieces meet at 400 when
                // N = 800.
                Qfu = System.Math.Min(0.5 * (N + Tu), 0.5 * (Nu - Tu));
            }

            // 0 outside (−Tu, Nu].
            return Qfu;
        }
        /// <summary>
        /// Table lookup by prefix for load_case 1 and 2; load_case 0 is derived from case 1. Any
        /// other case, an unlisted prefix or an empty name returns 0. The suffix is not consulted,
        /// so "S302-1" and "S302-3" give the same value.
        /// </summary>
        public static double IS_Base_Qf_Nu(string name, long load_case, double Fc)
        {
            string f = "";
            string h = "";
            double Qf_Nu = 0;

            // Case 0 is half of case 1. "S302-1" with load_case 0 returns 3500/2 = 1750. The
            // recursion runs once, because the inner call uses case 1.
            if (load_case == 0)
            {
                return IS_Base_Qf_Nu(name, 1, Fc) / 2.0;
            }

            // Only the prefix h is compared below.
            sub_IS_Base_Name(name, ref h, ref f);

            // The blocks are independent ifs. Once a prefix matches, later tests fail, and the
            // switch leaves Qf_Nu at 0 for cases other than 1 and 2.
            if (strcmp(h, "S15") == 0)
            {
                // Negative or larger load_case values match neither case label.
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1177;
                        break;
                    case 2: Qf_Nu = 1501;
                        break;
                }
            }
            if (strcmp(h, "S151") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1345;
                        break;
                    case 2:
                        Qf_Nu = 1715;
                        break;
                }
            }
            if (strcmp(h, "S17") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1434;
                        break;
                    case 2:
                        Qf_Nu = 1828;
                        break;
                }
            }
            if (strcmp(h, "S171") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1618;
                        break;
                    case 2:
                        Qf_Nu = 2063;
                        break;
                }
            }
            if (strcmp(h, "S200") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1715;
                        break;
                    case 2:
                        Qf_Nu = 2187;
                        break;
                }
            }
            if (strcmp(h, "S201") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1814;
                        break;
                    case 2:
                        Qf_Nu = 2313;
                        break;
                }
            }
            if (strcmp(h, "S250") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2240;
                        break;
                    case 2:
                        Qf_Nu = 2856;
                        break;
                }
            }
            if (strcmp(h, "S251") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2470;
                        break;
                    case 2:
                        Qf_Nu = 3149;
                        break;
                }
            }
            if (strcmp(h, "S252") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2589;
                        break;
                    case 2:
                        Qf_Nu = 3300;
                        break;
                }
            }
            if (strcmp(h, "S253") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2962;
                        break;
                    case 2:
                        Qf_Nu = 3777;
                        break;
                }
            }
            // Several prefixes share values. S301 repeats S253's pair 2962/3777, and T253 repeats
            // it again below.
            if (strcmp(h, "S301") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2962;
                        break;
                    case 2:
                        Qf_Nu = 3777;
                        break;
                }
            }
            if (strcmp(h, "S302") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3500;
                        break;
                    case 2:
                        Qf_Nu = 4463;
                        break;
                }
            }
            if (strcmp(h, "S303") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3641;
                        break;
                    case 2:
                        Qf_Nu = 4643;
                        break;
                }
            }
            if (strcmp(h, "S304") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4235;
                        break;
                    case 2:
                        Qf_Nu = 5400;
                        break;
                }
            }
            if (strcmp(h, "S351") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4390;
                        break;
                    case 2:
                        Qf_Nu = 5598;
                        break;
                }
            }
            if (strcmp(h, "S352") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382;
                        break;
                    case 2:
                        Qf_Nu = 6862;
                        break;
                }
            }
            // S353 repeats S352's values exactly.
            if (strcmp(h, "S353") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382;
                        break;
                    case 2:
                        Qf_Nu = 6862;
                        break;
                }
            }
            if (strcmp(h, "S354") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5734;
                        break;
                    case 2:
                        Qf_Nu = 7311;
                        break;
                }
            }
            if (strcmp(h, "S401") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5209;
                        break;
                    case 2:
                        Qf_Nu = 6642;
                        break;
                }
            }
            if (strcmp(h, "S402") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5915;
                        break;
                    case 2:
                        Qf_Nu = 7542;
                        break;
                }
            }
            if (strcmp(h, "S403") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7057;
                        break;
                    case 2:
                        Qf_Nu = 8998;
                        break;
                }
            }
            if (strcmp(h, "S404") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7666;
                        break;
                    case 2:
                        Qf_Nu = 9775;
                        break;
                }
            }
            if (strcmp(h, "S451") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6860;
                        break;
                    case 2:
                        Qf_Nu = 8747;
                        break;
                }
            }
            if (strcmp(h, "S452") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7461;
                        break;
                    case 2:
                        Qf_Nu = 9512;
                        break;
                }
            }
            // S453 and S551 share the pair 8960/11424.
            if (strcmp(h, "S453") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8960;
                        break;
                    case 2:
                        Qf_Nu = 11424;
                        break;
                }
            }
            if (strcmp(h, "S454") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 9878;
                        break;
                    case 2:
                        Qf_Nu = 12595;
                        break;
                }
            }
            if (strcmp(h, "S501") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7875;
                        break;
                    case 2:
                        Qf_Nu = 10041;
                        break;
                }
            }
            if (strcmp(h, "S502") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8518;
                        break;
                    case 2:
                        Qf_Nu = 10860;
                        break;
                }
            }
            if (strcmp(h, "S503") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 10115;
                        break;
                    case 2:
                        Qf_Nu = 12897;
                        break;
                }
            }
            if (strcmp(h, "S504") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 11340;
                        break;
                    case 2:
                        Qf_Nu = 14459;
                        break;
                }
            }
            if (strcmp(h, "S551") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8960;
                        break;
                    case 2:
                        Qf_Nu = 11424;
                        break;
                }
            }
            if (strcmp(h, "S552") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 9878;
                        break;
                    case 2:
                        Qf_Nu = 12595;
                        break;
                }
            }
            if (strcmp(h, "S553") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 12635;
                        break;
                    case 2:
                        Qf_Nu = 16110;
                        break;
                }
            }
            if (strcmp(h, "S554") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 14853;
                        break;
                    case 2:
                        Qf_Nu = 18937;
                        break;
                }
            }
            // T rows follow the S rows. Several repeat S values, e.g. T303 equals S303.
            if (strcmp(h, "T253") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2962;
                        break;
                    case 2:
                        Qf_Nu = 3777;
                        break;
                }
            }
            if (strcmp(h, "T302") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3786;
                        break;
                    case 2:
                        Qf_Nu = 4827;
                        break;
                }
            }
            if (strcmp(h, "T303") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3641;
                        break;
                    case 2:
                        Qf_Nu = 4643;
                        break;
                }
            }
            if (strcmp(h, "T304") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4235;
                        break;
                    case 2:
                        Qf_Nu = 5400;
                        break;
                }
            }
            if (strcmp(h, "T351") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5040;
                        break;
                    case 2:
                        Qf_Nu = 6426;
                        break;
                }
            }
            if (strcmp(h, "T352") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382;
                        break;
                    case 2:
                        Qf_Nu = 6862;
                        break;
                }
            }
            if (strcmp(h, "T401") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5209;
                        break;
                    case 2:
                        Qf_Nu = 6642;
                        break;
                }
            }
            if (strcmp(h, "T451") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6860;
                        break;
                    case 2:
                        Qf_Nu = 8747;
                        break;
                }
            }
            // C rows follow. C261 and C262 share the pair 2353/3001.
            if (strcmp(h, "C19") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1098;
                        break;
                    case 2:
                        Qf_Nu = 1399;
                        break;
                }
            }
            if (strcmp(h, "C21") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1434;
                        break;
                    case 2:
                        Qf_Nu = 1828;
                        break;
                }
            }
            if (strcmp(h, "C261") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2353;
                        break;
                    case 2:
                        Qf_Nu = 3001;
                        break;
                }
            }
            if (strcmp(h, "C262") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2353;
                        break;
                    case 2:
                        Qf_Nu = 3001;
                        break;
                }
            }
            if (strcmp(h, "C311") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2710;
                        break;
                    case 2:
                        Qf_Nu = 3456;
                        break;
                }
            }
            if (strcmp(h, "C312") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3093;
                        break;
                    case 2:
                        Qf_Nu = 3943;
                        break;
                }
            }
            if (strcmp(h, "C361") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3226;
                        break;
                    case 2:
                        Qf_Nu = 4113;
                        break;
                }
            }
            if (strcmp(h, "C362") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3515;
                        break;
                    case 2:
                        Qf_Nu = 4827;
                        break;
                }
            }
            if (strcmp(h, "C411") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3933;
                        break;
                    case 2:
                        Qf_Nu = 5014;
                        break;
                }
            }
            if (strcmp(h, "C412") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4390;
                        break;
                    case 2:
                        Qf_Nu = 5598;
                        break;
                }
            }
            // C413 and C461 share the pair 4710/6005.
            if (strcmp(h, "C413") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4710;
                        break;
                    case 2:
                        Qf_Nu = 6005;
                        break;
                }
            }
            if (strcmp(h, "C461") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4710;
                        break;
                    case 2:
                        Qf_Nu = 6005;
                        break;
                }
            }
            if (strcmp(h, "C462") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5325;
                        break;
                    case 2:
                        Qf_Nu = 7311;
                        break;
                }
            }
            if (strcmp(h, "C463") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382;
                        break;
                    case 2:
                        Qf_Nu = 6862;
                        break;
                }
            }
            if (strcmp(h, "C501") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5209;
                        break;
                    case 2:
                        Qf_Nu = 6642;
                        break;
                }
            }
            if (strcmp(h, "C502") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5734;
                        break;
                    case 2:
                        Qf_Nu = 7311;
                        break;
                }
            }
            if (strcmp(h, "C503") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8301;
                        break;
                    case 2:
                        Qf_Nu = 10583;
                        break;
                }
            }
            if (strcmp(h, "C551") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6860;
                        break;
                    case 2:
                        Qf_Nu = 8747;
                        break;
                }
            }
            if (strcmp(h, "C552") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7461;
                        break;
                    case 2:
                        Qf_Nu = 9512;
                        break;
                }
            }
            // C553 is the last C row; its case 1 value is 10354.
            if (strcmp(h, "C553") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 10354;
                        break;
                    case 2:
                        Qf_Nu = 13202;
                        break;
                }
            }
            // H rows use the full six-character prefix, so the A and X variants have separate
            // rows.
            if (strcmp(h, "H2020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1702;
                        break;
                    case 2:
                        Qf_Nu = 2171;
                        break;
                }
            }
            if (strcmp(h, "H2525A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2705;
                        break;
                    case 2:
                        Qf_Nu = 3449;
                        break;
                }
            }
            if (strcmp(h, "H3015A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2016;
                        break;
                    case 2:
                        Qf_Nu = 2570;
                        break;
                }
            }
            if (strcmp(h, "H3020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2450;
                        break;
                    case 2:
                        Qf_Nu = 3124;
                        break;
                }
            }
            if (strcmp(h, "H3030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3784;
                        break;
                    case 2:
                        Qf_Nu = 4825;
                        break;
                }
            }
            if (strcmp(h, "H3517A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2597;
                        break;
                    case 2:
                        Qf_Nu = 3311;
                        break;
                }
            }
            if (strcmp(h, "H3525A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3591;
                        break;
                    case 2:
                        Qf_Nu = 4579;
                        break;
                }
            }
            if (strcmp(h, "H3535A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4939;
                        break;
                    case 2:
                        Qf_Nu = 6297;
                        break;
                }
            }
            if (strcmp(h, "H4020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3501;
                        break;
                    case 2:
                        Qf_Nu = 4464;
                        break;
                }
            }
            if (strcmp(h, "H4030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5005;
                        break;
                    case 2:
                        Qf_Nu = 6381;
                        break;
                }
            }
            if (strcmp(h, "H4040A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6378;
                        break;
                    case 2:
                        Qf_Nu = 8132;
                        break;
                }
            }
            // H4041A's pair 6283/8011 equals H4040X's below.
            if (strcmp(h, "H4041A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6283;
                        break;
                    case 2:
                        Qf_Nu = 8011;
                        break;
                }
            }
            if (strcmp(h, "H4042A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6664;
                        break;
                    case 2:
                        Qf_Nu = 8497;
                        break;
                }
            }
            if (strcmp(h, "H4520A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3618;
                        break;
                    case 2:
                        Qf_Nu = 4612;
                        break;
                }
            }
            if (strcmp(h, "H4530A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5666;
                        break;
                    case 2:
                        Qf_Nu = 7224;
                        break;
                }
            }
            if (strcmp(h, "H5020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4662;
                        break;
                    case 2:
                        Qf_Nu = 5944;
                        break;
                }
            }
            if (strcmp(h, "H5030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6090;
                        break;
                    case 2:
                        Qf_Nu = 7765;
                        break;
                }
            }
            if (strcmp(h, "H5031A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5929;
                        break;
                    case 2:
                        Qf_Nu = 7559;
                        break;
                }
            }
            if (strcmp(h, "H6020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5659;
                        break;
                    case 2:
                        Qf_Nu = 7215;
                        break;
                }
            }
            if (strcmp(h, "H6030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7344;
                        break;
                    case 2:
                        Qf_Nu = 9364;
                        break;
                }
            }
            if (strcmp(h, "H7030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8593;
                        break;
                    case 2:
                        Qf_Nu = 10956;
                        break;
                }
            }
            // X rows start here, each independent of its A counterpart.
            if (strcmp(h, "H2020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2124;
                        break;
                    case 2:
                        Qf_Nu = 2708;
                        break;
                }
            }
            if (strcmp(h, "H2525X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3430;
                        break;
                    case 2:
                        Qf_Nu = 4373;
                        break;
                }
            }
            if (strcmp(h, "H3015X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2264;
                        break;
                    case 2:
                        Qf_Nu = 2886;
                        break;
                }
            }
            if (strcmp(h, "H3020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2590;
                        break;
                    case 2:
                        Qf_Nu = 3302;
                        break;
                }
            }
            if (strcmp(h, "H3030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3998;
                        break;
                    case 2:
                        Qf_Nu = 5098;
                        break;
                }
            }
            if (strcmp(h, "H3517X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2541;
                        break;
                    case 2:
                        Qf_Nu = 3240;
                        break;
                }
            }
            if (strcmp(h, "H3525X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4200;
                        break;
                    case 2:
                        Qf_Nu = 5355;
                        break;
                }
            }
            if (strcmp(h, "H3535X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5034;
                        break;
                    case 2:
                        Qf_Nu = 6419;
                        break;
                }
            }
            if (strcmp(h, "H4020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4057;
                        break;
                    case 2:
                        Qf_Nu = 5173;
                        break;
                }
            }
            if (strcmp(h, "H4030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5729;
                        break;
                    case 2:
                        Qf_Nu = 7304;
                        break;
                }
            }
            if (strcmp(h, "H4040X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6283;
                        break;
                    case 2:
                        Qf_Nu = 8011;
                        break;
                }
            }
            if (strcmp(h, "H4041X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6958;
                        break;
                    case 2:
                        Qf_Nu = 8871;
                        break;
                }
            }
            if (strcmp(h, "H4520X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3713;
                        break;
                    case 2:
                        Qf_Nu = 4734;
                        break;
                }
            }
            if (strcmp(h, "H4530X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5964;
                        break;
                    case 2:
                        Qf_Nu = 7604;
                        break;
                }
            }
            if (strcmp(h, "H5020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5107;
                        break;
                    case 2:
                        Qf_Nu = 6512;
                        break;
                }
            }
            if (strcmp(h, "H5030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6405;
                        break;
                    case 2:
                        Qf_Nu = 8166;
                        break;
                }
            }
            if (strcmp(h, "H5031X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6252;
                        break;
                    case 2:
                        Qf_Nu = 7972;
                        break;
                }
            }
            if (strcmp(h, "H6020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5779;
                        break;
                    case 2:
                        Qf_Nu = 7368;
                        break;
                }
            }
            // H6030X is the last row; the table has no H7030X row.
            if (strcmp(h, "H6030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6983;
                        break;
                    case 2:
                        Qf_Nu = 8904;
                        break;
                }
            }
            // 0 here means an unknown name or an unsupported load_case.
            return Qf_Nu;
        }
        /// <summary>
        /// Returns a tabulated value for the prefix, load_case and, for H codes only, direction. S,
        /// T and C rows ignore direction. H rows return only for direction 1 or 2. load_case 0 is
        /// case 1 divided by 1.5, and anything unmatched returns 0. The suffix is not consulted.
        /// </summary>
        public static double IS_Base_Qf_Tu(string name, long load_case, long direction)
        {
            string f = "";
            string h = "";

            // Example: "H4040A" with direction 2 gives 972 for case 1, so case 0 returns 972/1.5 =
            // 648.
            if (load_case == 0)
            {
                return IS_Base_Qf_Tu(name, 1, direction) / 1.5;
            }
            // Only the prefix is used from here on.
            sub_IS_Base_Name(name, ref h, ref f);

            // Each case returns directly, so a matching row ends the method. Other cases leave the
            // switch and continue through later tests that cannot match the same prefix, ending at
            // return 0.
            if (strcmp(h, "S15") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 273;
                    case 2:
                        return 381;
                }
            }
            if (strcmp(h, "S151") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 448;
                    case 2:
                        return 605;
                }
            }
            if (strcmp(h, "S17") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 326;
                    case 2:
                        return 463;
                }
            }
            if (strcmp(h, "S171") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 472;
                    case 2:
                        return 678;
                }
            }
            if (strcmp(h, "S200") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 554;
                    case 2:
                        return 792;
                }
            }
            if (strcmp(h, "S201") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 701;
                    case 2:
                        return 876;
                }
            }
            if (strcmp(h, "S250") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 506;
                    case 2:
                        return 724;
                }
            }
            if (strcmp(h, "S251") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 660;
                    case 2:
                        return 876;
                }
            }
            if (strcmp(h, "S252") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 836;
                    case 2:
                        return 1192;
                }
            }
            // S253 and T253 share 1099/1685.
            if (strcmp(h, "S253") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1099;
                    case 2:
                        return 1685;
                }
            }
            if (strcmp(h, "S301") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 971;
                    case 2:
                        return 1203;
                }
            }
            if (strcmp(h, "S302") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1168;
                    case 2:
                        return 1694;
                }
            }
            // S303 and T303 share 1354/2317.
            if (strcmp(h, "S303") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1354;
                    case 2:
                        return 2317;
                }
            }
            if (strcmp(h, "S304") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1470;
                    case 2:
                        return 2319;
                }
            }
            if (strcmp(h, "S351") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1360;
                    case 2:
                        return 2309;
                }
            }
            if (strcmp(h, "S352") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1616;
                    case 2:
                        return 2328;
                }
            }
            if (strcmp(h, "S353") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1768;
                    case 2:
                        return 2939;
                }
            }
            if (strcmp(h, "S354") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1914;
                    case 2:
                        return 3051;
                }
            }
            if (strcmp(h, "S401") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1644;
                    case 2:
                        return 2334;
                }
            }
            if (strcmp(h, "S402") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2008;
                    case 2:
                        return 2947;
                }
            }
            if (strcmp(h, "S403") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2006;
                    case 2:
                        return 3018;
                }
            }
            if (strcmp(h, "S404") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2152;
                    case 2:
                        return 3073;
                }
            }
            if (strcmp(h, "S451") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1684;
                    case 2:
                        return 2361;
                }
            }
            if (strcmp(h, "S452") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2103;
                    case 2:
                        return 3073;
                }
            }
            if (strcmp(h, "S453") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2220;
                    case 2:
                        return 3105;
                }
            }
            if (strcmp(h, "S454") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2246;
                    case 2:
                        return 3254;
                }
            }
            // S501's case 2 value is 2717.
            if (strcmp(h, "S501") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2202;
                    case 2:
                        return 2717;
                }
            }
            if (strcmp(h, "S502") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2388;
                    case 2:
                        return 3506;
                }
            }
            if (strcmp(h, "S503") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2525;
                    case 2:
                        return 3691;
                }
            }
            if (strcmp(h, "S504") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2826;
                    case 2:
                        return 3878;
                }
            }
            if (strcmp(h, "S551") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2231;
                    case 2:
                        return 3083;
                }
            }
            if (strcmp(h, "S552") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2889;
                    case 2:
                        return 3876;
                }
            }
            if (strcmp(h, "S553") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2921;
                    case 2:
                        return 3883;
                }
            }
            if (strcmp(h, "S554") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2951;
                    case 2:
                        return 3890;
                }
            }
            // T253 repeats S253's values.
            if (strcmp(h, "T253") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1099;
                    case 2:
                        return 1685;
                }
            }
            if (strcmp(h, "T302") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1036;
                    case 2:
                        return 1697;
                }
            }
            if (strcmp(h, "T303") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1354;
                    case 2:
                        return 2317;
                }
            }
            if (strcmp(h, "T304") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1470;
                    case 2:
                        return 2319;
                }
            }
            if (strcmp(h, "T351") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1170;
                    case 2:
                        return 2326;
                }
            }
            if (strcmp(h, "T352") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1616;
                    case 2:
                        return 2328;
                }
            }
            if (strcmp(h, "T401") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1644;
                    case 2:
                        return 2334;
                }
            }
            if (strcmp(h, "T451") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1684;
                    case 2:
                        return 2361;
                }
            }

            // C rows ignore direction as well.
            if (strcmp(h, "C19") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 323;
                    case 2:
                        return 458;
                }
            }
            if (strcmp(h, "C21") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 583;
                    case 2:
                        return 830;
                }
            }
            if (strcmp(h, "C261") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 606;
                    case 2:
                        return 868;
                }
            }
            if (strcmp(h, "C262") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 832;
                    case 2:
                        return 1182;
                }
            }
            if (strcmp(h, "C311") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 906;
                    case 2:
                        return 1203;
                }
            }
            if (strcmp(h, "C312") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1138;
                    case 2:
                        return 1687;
                }
            }
            if (strcmp(h, "C361") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1161;
                    case 2:
                        return 1668;
                }
            }
            if (strcmp(h, "C362") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1282;
                    case 2:
                        return 1769;
                }
            }
            if (strcmp(h, "C411") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1192;
                    case 2:
                        return 1699;
                }
            }
            if (strcmp(h, "C412") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1592;
                    case 2:
                        return 2306;
                }
            }
            if (strcmp(h, "C413") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1702;
                    case 2:
                        return 2426;
                }
            }
            if (strcmp(h, "C461") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1432;
                    case 2:
                        return 1991;
                }
            }
            if (strcmp(h, "C462") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1631;
                    case 2:
                        return 2331;
                }
            }
            if (strcmp(h, "C463") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2062;
                    case 2:
                        return 2944;
                }
            }
            // C501 shares 1644/2334 with S401 and T401.
            if (strcmp(h, "C501") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1644;
                    case 2:
                        return 2334;
                }
            }
            if (strcmp(h, "C502") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2104;
                    case 2:
                        return 2994;
                }
            }
            if (strcmp(h, "C503") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2160;
                    case 2:
                        return 3071;
                }
            }
            if (strcmp(h, "C551") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 1639;
                    case 2:
                        return 2333;
                }
            }
            if (strcmp(h, "C552") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2161;
                    case 2:
                        return 3068;
                }
            }
            if (strcmp(h, "C553") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return 2189;
                    case 2:
                        return 3074;
                }
            }


            // H rows branch on direction. Any direction other than 1 or 2 reaches the break and
            // falls through to the final return 0.
            if (strcmp(h, "H2020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 380;
                        }
                        if (direction == 2)
                        {
                            return 380;
                        }
                        // The break is taken only when direction matched neither value.
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 563;
                        }
                        if (direction == 2)
                        {
                            return 563;
                        }
                        break;
                }
            }
            if (strcmp(h, "H2525A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 561;
                        }
                        if (direction == 2)
                        {
                            return 561;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 823;
                        }
                        if (direction == 2)
                        {
                            return 823;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3015A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 286;
                        }
                        if (direction == 2)
                        {
                            return 286;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 421;
                        }
                        if (direction == 2)
                        {
                            return 421;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 446;
                        }
                        if (direction == 2)
                        {
                            return 446;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 648;
                        }
                        if (direction == 2)
                        {
                            return 648;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 760;
                        }
                        if (direction == 2)
                        {
                            return 760;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1093;
                        }
                        if (direction == 2)
                        {
                            return 1093;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3517A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 419;
                        }
                        if (direction == 2)
                        {
                            return 419;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 605;
                        }
                        if (direction == 2)
                        {
                            return 605;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3525A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 641;
                        }
                        if (direction == 2)
                        {
                            return 641;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 931;
                        }
                        if (direction == 2)
                        {
                            return 931;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3535A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1076;
                        }
                        if (direction == 2)
                        {
                            return 1076;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1581;
                        }
                        if (direction == 2)
                        {
                            return 1581;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 539;
                        }
                        if (direction == 2)
                        {
                            return 539;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 792;
                        }
                        if (direction == 2)
                        {
                            return 792;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 856;
                        }
                        if (direction == 2)
                        {
                            return 856;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1244;
                        }
                        if (direction == 2)
                        {
                            return 1244;
                        }
                        break;
                }
            }
            // H4040A is the first row where direction 2 differs, 972 against 1458 for case 1.
            if (strcmp(h, "H4040A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1458;
                        }
                        if (direction == 2)
                        {
                            return 972;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2134;
                        }
                        if (direction == 2)
                        {
                            return 1423;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4041A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1575;
                        }
                        if (direction == 2)
                        {
                            return 1050;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2372;
                        }
                        if (direction == 2)
                        {
                            return 1581;
                        }
                        break;
                }
            }
            // In H4042A, direction 2 is half of direction 1 for case 1 (985 against 1970).
            if (strcmp(h, "H4042A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1970;
                        }
                        if (direction == 2)
                        {
                            return 985;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2997;
                        }
                        if (direction == 2)
                        {
                            return 1499;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4520A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 612;
                        }
                        if (direction == 2)
                        {
                            return 612;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 910;
                        }
                        if (direction == 2)
                        {
                            return 910;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4530A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 998;
                        }
                        if (direction == 2)
                        {
                            return 998;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1471;
                        }
                        if (direction == 2)
                        {
                            return 1471;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 700;
                        }
                        if (direction == 2)
                        {
                            return 700;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1056;
                        }
                        if (direction == 2)
                        {
                            return 1056;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1063;
                        }
                        if (direction == 2)
                        {
                            return 1063;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1567;
                        }
                        if (direction == 2)
                        {
                            return 1567;
                        }
                        break;
                }
            }
            // H5031A also gives smaller direction 2 values, 830 and 1224.
            if (strcmp(h, "H5031A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1245;
                        }
                        if (direction == 2)
                        {
                            return 830;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1835;
                        }
                        if (direction == 2)
                        {
                            return 1224;
                        }
                        break;
                }
            }
            if (strcmp(h, "H6020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 804;
                        }
                        if (direction == 2)
                        {
                            return 804;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1224;
                        }
                        if (direction == 2)
                        {
                            return 1224;
                        }
                        break;
                }
            }
            if (strcmp(h, "H6030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1264;
                        }
                        if (direction == 2)
                        {
                            return 843;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1877;
                        }
                        if (direction == 2)
                        {
                            return 1251;
                        }
                        break;
                }
            }
            if (strcmp(h, "H7030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1595;
                        }
                        if (direction == 2)
                        {
                            return 1063;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2372;
                        }
                        if (direction == 2)
                        {
                            return 1581;
                        }
                        break;
                }
            }
            // X rows follow with their own values and the same direction handling.
            if (strcmp(h, "H2020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 491;
                        }
                        if (direction == 2)
                        {
                            return 491;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 663;
                        }
                        if (direction == 2)
                        {
                            return 663;
                        }
                        break;
                }
            }
            if (strcmp(h, "H2525X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 730;
                        }
                        if (direction == 2)
                        {
                            return 730;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 973;
                        }
                        if (direction == 2)
                        {
                            return 973;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3015X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 388;
                        }
                        if (direction == 2)
                        {
                            return 388;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 532;
                        }
                        if (direction == 2)
                        {
                            return 532;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 635;
                        }
                        if (direction == 2)
                        {
                            return 635;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 853;
                        }
                        if (direction == 2)
                        {
                            return 853;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1037;
                        }
                        if (direction == 2)
                        {
                            return 1037;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1361;
                        }
                        if (direction == 2)
                        {
                            return 1361;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3517X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 575;
                        }
                        if (direction == 2)
                        {
                            return 575;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 777;
                        }
                        if (direction == 2)
                        {
                            return 777;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3525X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 848;
                        }
                        if (direction == 2)
                        {
                            return 848;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1141;
                        }
                        if (direction == 2)
                        {
                            return 1141;
                        }
                        break;
                }
            }
            // H3535X differs by direction although H3535A does not.
            if (strcmp(h, "H3535X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1614;
                        }
                        if (direction == 2)
                        {
                            return 1076;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2165;
                        }
                        if (direction == 2)
                        {
                            return 1444;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 735;
                        }
                        if (direction == 2)
                        {
                            return 735;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 994;
                        }
                        if (direction == 2)
                        {
                            return 994;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1232;
                        }
                        if (direction == 2)
                        {
                            return 1232;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1581;
                        }
                        if (direction == 2)
                        {
                            return 1581;
                        }
                        break;
                }
            }
            // H4040X direction 2 is half of direction 1 for both cases (1102/2204 and 1471/2942).
            if (strcmp(h, "H4040X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 2204;
                        }
                        if (direction == 2)
                        {
                            return 1102;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2942;
                        }
                        if (direction == 2)
                        {
                            return 1471;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4041X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 2245;
                        }
                        if (direction == 2)
                        {
                            return 1123;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 3135;
                        }
                        if (direction == 2)
                        {
                            return 1567;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4520X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 878;
                        }
                        if (direction == 2)
                        {
                            return 878;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1203;
                        }
                        if (direction == 2)
                        {
                            return 1203;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4530X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1439;
                        }
                        if (direction == 2)
                        {
                            return 959;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1938;
                        }
                        if (direction == 2)
                        {
                            return 1292;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 971;
                        }
                        if (direction == 2)
                        {
                            return 971;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1347;
                        }
                        if (direction == 2)
                        {
                            return 1347;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1536;
                        }
                        if (direction == 2)
                        {
                            return 1024;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2062;
                        }
                        if (direction == 2)
                        {
                            return 1375;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5031X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1797;
                        }
                        if (direction == 2)
                        {
                            return 898;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2447;
                        }
                        if (direction == 2)
                        {
                            return 1224;
                        }
                        break;
                }
            }
            if (strcmp(h, "H6020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1147;
                        }
                        if (direction == 2)
                        {
                            return 765;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 1609;
                        }
                        if (direction == 2)
                        {
                            return 1072;
                        }
                        break;
                }
            }
            // Last X row; like the A rows, it returns 0 for other directions.
            if (strcmp(h, "H6030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 1851;
                        }
                        if (direction == 2)
                        {
                            return 926;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 2502;
                        }
                        if (direction == 2)
                        {
                            return 1251;
                        }
                        break;
                }
            }
            // Reached for unknown prefixes, load_case values other than 0–2, and H rows with an
            // unsupported direction.
            return 0;
        }
        /// <summary>
        /// Returns the negated IS_Base_Qf_Tu value for listed H codes and 0 for every other name,
        /// including listed S, T and C codes. Example: "H4040A", case 1, direction 1 gives −1458.
        /// Passed as lower_limit_N to IS_Base_SC_Qa or IS_Base_SC_Qu, such a value zeroes their
        /// result only for N below −1458.
        /// </summary>
        public static double IS_Base_lower_limit_N_H(string name, long load_case, long direction)
        {
            // The H test ignores the suffix, so "H4040A-1" qualifies too.
            if (IS_Base_seihin_check_H(name))
            {
                // load_case 0 goes through to IS_Base_Qf_Tu, which divides its case 1 value by
                // 1.5. An unsupported direction yields −0, which compares equal to 0.
                return -1.0 * IS_Base_Qf_Tu(name, load_case, direction);
            }
            // Non-H names get a zero limit.
            return 0;
        }
        /// <summary>
        /// Lookup for listed H codes only, by load_case 1 or 2 and direction 1 or 2. Unlike
        /// IS_Base_Qf_Tu there is no load_case 0 rule, so case 0 returns 0, as do S, T and C names
        /// and unsupported directions. The suffix is not consulted.
        /// </summary>
        public static double IS_Base_BOP_H(string name, long load_case, long direction)
        {
            string f = "";
            string h = "";

            // Only the prefix h is compared.
            sub_IS_Base_Name(name, ref h, ref f);

            // Direction 1 and 2 differ in most rows; H2020A case 1 returns 86 or 104.
            if (strcmp(h, "H2020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 86;
                        }
                        if (direction == 2)
                        {
                            return 104;
                        }
                        // A direction other than 1 or 2 breaks out and ends at the final return 0.
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 115;
                        }
                        if (direction == 2)
                        {
                            return 139;
                        }
                        break;
                }
            }
            if (strcmp(h, "H2525A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 158;
                        }
                        if (direction == 2)
                        {
                            return 137;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 210;
                        }
                        if (direction == 2)
                        {
                            return 182;
                        }
                        break;
                }
            }
            // In H3015A the two directions differ by one only in case 2 (162 against 163).
            if (strcmp(h, "H3015A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 122;
                        }
                        if (direction == 2)
                        {
                            return 122;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 162;
                        }
                        if (direction == 2)
                        {
                            return 163;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 152;
                        }
                        if (direction == 2)
                        {
                            return 135;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 203;
                        }
                        if (direction == 2)
                        {
                            return 180;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 245;
                        }
                        if (direction == 2)
                        {
                            return 188;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 327;
                        }
                        if (direction == 2)
                        {
                            return 250;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3517A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 147;
                        }
                        if (direction == 2)
                        {
                            return 137;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 196;
                        }
                        if (direction == 2)
                        {
                            return 183;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3525A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 216;
                        }
                        if (direction == 2)
                        {
                            return 159;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 288;
                        }
                        if (direction == 2)
                        {
                            return 211;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3535A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 319;
                        }
                        if (direction == 2)
                        {
                            return 250;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 426;
                        }
                        if (direction == 2)
                        {
                            return 334;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 206;
                        }
                        if (direction == 2)
                        {
                            return 159;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 274;
                        }
                        if (direction == 2)
                        {
                            return 212;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 330;
                        }
                        if (direction == 2)
                        {
                            return 254;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 440;
                        }
                        if (direction == 2)
                        {
                            return 339;
                        }
                        break;
                }
            }
            // For each load_case, H4040A's direction 1 value is larger than its direction 2 value.
            if (strcmp(h, "H4040A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 432;
                        }
                        if (direction == 2)
                        {
                            return 313;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 576;
                        }
                        if (direction == 2)
                        {
                            return 418;
                        }
                        break;
                }
            }
            // H4041A's values equal H4040X's below (426/313 and 568/417).
            if (strcmp(h, "H4041A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 426;
                        }
                        if (direction == 2)
                        {
                            return 313;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 568;
                        }
                        if (direction == 2)
                        {
                            return 417;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4042A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 459;
                        }
                        if (direction == 2)
                        {
                            return 355;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 612;
                        }
                        if (direction == 2)
                        {
                            return 473;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4520A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 189;
                        }
                        if (direction == 2)
                        {
                            return 166;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 252;
                        }
                        if (direction == 2)
                        {
                            return 222;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4530A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 359;
                        }
                        if (direction == 2)
                        {
                            return 271;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 479;
                        }
                        if (direction == 2)
                        {
                            return 361;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 239;
                        }
                        if (direction == 2)
                        {
                            return 186;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 319;
                        }
                        if (direction == 2)
                        {
                            return 247;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 365;
                        }
                        if (direction == 2)
                        {
                            return 281;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 487;
                        }
                        if (direction == 2)
                        {
                            return 375;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5031A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 363;
                        }
                        if (direction == 2)
                        {
                            return 283;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 484;
                        }
                        if (direction == 2)
                        {
                            return 378;
                        }
                        break;
                }
            }
            if (strcmp(h, "H6020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 331;
                        }
                        if (direction == 2)
                        {
                            return 293;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 442;
                        }
                        if (direction == 2)
                        {
                            return 390;
                        }
                        break;
                }
            }
            if (strcmp(h, "H6030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 485;
                        }
                        if (direction == 2)
                        {
                            return 356;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 647;
                        }
                        if (direction == 2)
                        {
                            return 475;
                        }
                        break;
                }
            }
            // H7030A is the last A row.
            if (strcmp(h, "H7030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 574;
                        }
                        if (direction == 2)
                        {
                            return 447;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 766;
                        }
                        if (direction == 2)
                        {
                            return 596;
                        }
                        break;
                }
            }
            // X rows follow the A rows with separate values.
            if (strcmp(h, "H2020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 116;
                        }
                        if (direction == 2)
                        {
                            return 78;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 155;
                        }
                        if (direction == 2)
                        {
                            return 104;
                        }
                        break;
                }
            }
            if (strcmp(h, "H2525X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 213;
                        }
                        if (direction == 2)
                        {
                            return 184;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 284;
                        }
                        if (direction == 2)
                        {
                            return 245;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3015X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 139;
                        }
                        if (direction == 2)
                        {
                            return 129;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 185;
                        }
                        if (direction == 2)
                        {
                            return 172;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 161;
                        }
                        if (direction == 2)
                        {
                            return 138;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 215;
                        }
                        if (direction == 2)
                        {
                            return 184;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 268;
                        }
                        if (direction == 2)
                        {
                            return 196;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 357;
                        }
                        if (direction == 2)
                        {
                            return 262;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3517X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 149;
                        }
                        if (direction == 2)
                        {
                            return 138;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 198;
                        }
                        if (direction == 2)
                        {
                            return 184;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3525X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 263;
                        }
                        if (direction == 2)
                        {
                            return 203;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 350;
                        }
                        if (direction == 2)
                        {
                            return 271;
                        }
                        break;
                }
            }
            if (strcmp(h, "H3535X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 322;
                        }
                        if (direction == 2)
                        {
                            return 249;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 429;
                        }
                        if (direction == 2)
                        {
                            return 332;
                        }
                        break;
                }
            }
            // H4020X's values equal H3525X's (262/203 against 263/203 differ only in the first).
            if (strcmp(h, "H4020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 262;
                        }
                        if (direction == 2)
                        {
                            return 203;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 350;
                        }
                        if (direction == 2)
                        {
                            return 271;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 381;
                        }
                        if (direction == 2)
                        {
                            return 300;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 509;
                        }
                        if (direction == 2)
                        {
                            return 399;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4040X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 426;
                        }
                        if (direction == 2)
                        {
                            return 313;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 568;
                        }
                        if (direction == 2)
                        {
                            return 417;
                        }
                        break;
                }
            }
            // H4041X carries its own values, unlike H4041A.
            if (strcmp(h, "H4041X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 483;
                        }
                        if (direction == 2)
                        {
                            return 377;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 664;
                        }
                        if (direction == 2)
                        {
                            return 502;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4520X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 198;
                        }
                        if (direction == 2)
                        {
                            return 168;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 264;
                        }
                        if (direction == 2)
                        {
                            return 224;
                        }
                        break;
                }
            }
            if (strcmp(h, "H4530X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 378;
                        }
                        if (direction == 2)
                        {
                            return 273;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 504;
                        }
                        if (direction == 2)
                        {
                            return 364;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 300;
                        }
                        if (direction == 2)
                        {
                            return 233;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 400;
                        }
                        if (direction == 2)
                        {
                            return 310;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 384;
                        }
                        if (direction == 2)
                        {
                            return 325;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 513;
                        }
                        if (direction == 2)
                        {
                            return 433;
                        }
                        break;
                }
            }
            if (strcmp(h, "H5031X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 383;
                        }
                        if (direction == 2)
                        {
                            return 286;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 511;
                        }
                        if (direction == 2)
                        {
                            return 382;
                        }
                        break;
                }
            }
            if (strcmp(h, "H6020X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 305;
                        }
                        if (direction == 2)
                        {
                            return 252;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 407;
                        }
                        if (direction == 2)
                        {
                            return 336;
                        }
                        break;
                }
            }
            // H6030X is the last row; there is no H7030X entry.
            if (strcmp(h, "H6030X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1)
                        {
                            return 430;
                        }
                        if (direction == 2)
                        {
                            return 308;
                        }
                        break;
                    case 2:
                        if (direction == 1)
                        {
                            return 574;
                        }
                        if (direction == 2)
                        {
                            return 411;
                        }
                        break;
                }
            }
            // Final fallback for every combination that no row matched.
            return 0;

        }
    }
}
