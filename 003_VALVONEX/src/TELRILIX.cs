/*
 * Computes anchor bolt areas, allowable strengths and the moment capacity for an axial force N,
 * and builds an M–N curve by sampling N and mirroring the moments to negative values. The capacity
 * routines and the samplers repeat the same formulas for Ct, cn1 and cn2, so the samples land on
 * the edges where the moment formula changes. Other routines split a member name at its first '-'
 * into a base code and a suffix, and look them up in fixed tables. Nothing is kept between calls,
 * and the curve builder writes into arrays the caller must size.
 */
using System;
namespace VALVONEX
{
	/// <summary>
	/// Holds only static methods and no fields, so calls share no state and can run in any order.
	/// Every result depends only on the arguments passed in.
	/// </summary>
	public class TelriLix 
	{
	
		
		
		/*----------------------------------------------------------------------*/
		static int strcmp(String a, String b)
		{
			// Callers in this class only test the result against 0, so it serves as an equality
			// test on codes. A null first argument throws NullReferenceException from the instance
			// call. A null second argument returns a positive value and so counts as not equal.
			return a.CompareTo(b);
		}
		
		
		/*-----------------------------------------------------------------------*/
		/*------アンカーボルトABS*SI関数------------ */
		
         public static double IS_Base_SC_Anchor_Bolt_Ab(long kei)
         {
             // The five sizes 24, 30, 36, 42 and 48 return fixed values. Any other kei falls to
             // 0.85·π·(kei/2)²: kei = 20 gives 0.85 × π × 100 ≈ 267.0. The formula is not applied
             // to the tabled sizes; kei = 24 would give about 384.5 through it, not 377.
             switch (kei)
             {
                 case 24: return (377.0);
                 case 30: return (598.0);
                 case 36: return (866.0);
                 case 42: return (1188.0);
                 case 48: return (1562.0);
                 // A negative kei is squared, so the result is never negative. kei = 0 returns 0,
                 // which gives zero bolt tension in any routine that uses it.
                 default: return (0.85 * Math.Pow((0.5 * kei), 2.0) * Math.PI);
             }
         }


        /*------アンカーボルトAS*SI関数------------ */
        public static double IS_Base_SC_Anchor_Bolt_As(long kei)
        {
           // Covers the same five tabled sizes as IS_Base_SC_Anchor_Bolt_Ab, each with a smaller
           // value. Other sizes use factor 0.80 instead of 0.85: kei = 20 gives 0.80 × π × 100 ≈
           // 251.3. So for any untabled size As is 0.80/0.85, about 94 percent of Ab.
           switch(kei)
           {
              case 24:
		      return(353.0); 
                  
              case 30:
		      return (561.0);
                  
              case  36:
		      return (817.0);
                 
             case 42:
		      return (1121.0);
                  
            case 48:
		     return(1473.0);
                 
            default: 
                      return (0.80 * Math.Pow((0.5 * kei), 2.0) * Math.PI);
                 
           }
        }
        /*-----------アンカーボルトAb, As 関数-------------*/
        public static void IS_Base_SC_Anchor_Bolt_Area(long kei , ref double Ab, ref double As)
        {
            // Both outputs are filled from the two lookups, so Ab and As always come from the same
            // kei. Whatever the ref arguments held before is overwritten, never read.
            Ab = IS_Base_SC_Anchor_Bolt_Ab(kei);      
            As = IS_Base_SC_Anchor_Bolt_As(kei);


        }
        /*-----------アンカーボルト許容応力度　関数-------------*/
        public static double IS_Base_SC_anc_bolt_allowable_strength(long load_case, double F)
        {
            // Only load_case 0 lowers the strength, dividing F by 1.5: F = 235 gives about 156.7.
            // Every other value, including 1, 2 or an unexpected code, returns F unchanged.
            if (load_case == 0)
                return (F / 1.5);
            else
                return (F);
        }



        /*-----------作成 柱脚　My関数（C ）  -------------*/
        public static double IS_Base_SC_fMy_SI(long load_case, long no, long ni, double Fc, double F,
            double B, double D, double Dt1, double Dt2,
            double Ae, double k, double w, double N, String bpcode)
        {
            // Returns the moment f for axial force N by finding the band that N falls in. The band
            // limits tp down to taa are built first from the compression value Ct and the
            // bolt-group tensions cn1 and cn2. make_IS_Base_SC_Ny_SI computes the same limits with
            // the same formulas. A change to Ct, cn1 or cn2 here must also be made there, or the
            // sampled curve points will stop falling on the band edges. The inputs are only read.
            double
                f = 0.0;
            double Ct, cDt1, cDt2, cn1, cn2;
            double slope, xn, ta, tb, nt;


            // Only half of each distance is used. cDt1 and cDt2 are always added to or taken from
            // 0.5·D, so they act as offsets from the middle of D.
            cDt1 = 0.5 * Dt1;
            cDt2 = 0.5 * Dt2;

            /*　引張支圧強度Ｂｔ */
            Ct = B * D * Fc * (2.0 / 3.0);
            // The exact, case-sensitive bpcode values C362 and C462 replace the Fc-based Ct with
            // 13·B·D, so Fc has no effect for them. Example: B = D = 500 and Fc = 24 give Ct = 500
            // × 500 × 24 × 2/3 = 4,000,000 normally, but 13 × 250,000 = 3,250,000 for C362.
            if (bpcode == "C362" || bpcode == "C462")
            { Ct = 13.0 * B * D; }
            /*　引張耐力 */
            cn1 = no * Ae * F * k;
            // cn1 is no·Ae·F·k for the no group. cn2 also scales the ni group by w and by
            // cDt2/cDt1, so a group at a smaller offset contributes less. Dt1 = 0 makes this a
            // division by zero, which in double arithmetic gives infinity or NaN instead of
            // throwing.
            cn2 = ni * Ae * F * k * w * cDt2 / cDt1;

            /*　荷重係数*/
            if (load_case == 0)
            {
                // Only load_case 0 reduces the capacities: Ct is halved and both tensions are
                // divided by 1.5, the same divisor used in IS_Base_SC_anc_bolt_allowable_strength.
                // These reductions must come before the limits below, which are all built from the
                // reduced values. Any other load_case uses the full values.
                Ct /= 2.0;
                cn1 /= 1.5;
                cn2 /= 1.5;
            }

            /* 終局耐力計算 */
            double
                  t1 = 0.5 * D + cDt1;
            // t1, t2 and t3 are the lengths 0.5·D plus or minus an offset. They appear squared in
            // the moment formulas of the tp–tr, ts–tt and tv–tx bands.
            double t2 = 0.5 * D + cDt2;
            double t3 = 0.5 * D - cDt1;
            // Each limit is Ct times a length over D, minus the tensions counted in that band.
            // Worked example: Ct = 4,000,000, D = 500, Dt1 = 400 (cDt1 = 200) and cn1 = 500,000.
            // Then tp = 4,000,000 × 450/500 = 3,600,000 and tr = 3,100,000.
            double tp = Ct * (0.5 * D + cDt1) / D;
            double tr = Ct * (0.5 * D + cDt1) / D - cn1;
            double ts = Ct * (0.5 * D + cDt2) / D - cn1;
            double tt = Ct * (0.5 * D + cDt2) / D - (cn1 + cn2);
            double tu = Ct * (0.5 * D - cDt2) / D - (cn1 + cn2);
            // tv and tx use 0.5·D − cDt1, so tv sits 2·Ct·cDt1/D below tr. In the example that gap
            // is 3,200,000. The example gives tv = 4,000,000 × 50/500 − 500,000 = −100,000 and tx
            // = −600,000.
            double tv = Ct * (0.5 * D - cDt1) / D - cn1;
            double tx = Ct * (0.5 * D - cDt1) / D - 2.0 * cn1;
            double ty = Ct * (0.5 * D - cDt1) / D - 2.0 * (cn1 + cn2);
            // tz and taa depend only on cn1. −2·cn1 ends the chain when ni = 0, and −4·cn1 ends it
            // when ni is non-zero. With cn1 = 500,000 they are −1,000,000 and −2,000,000.
            double tz = -2.0 * cn1;
            double taa = -4.0 * cn1;


            // Each chain tests from the highest limit downward. Every test has an inclusive upper
            // bound and an exclusive lower bound, so a value exactly on a limit goes to the band
            // below it. N above Ct, or at or below the last limit, leaves f at 0. For this chain
            // the bands join up when cn1 is positive and 0 < Dt1 < D, because then each limit lies
            // below the one before it.
            if (ni == 0)
            {          /*上端アンカーがない場合*/
                // With no bolt tension the moment is N·D·(1 − N/Ct)/2, which is 0 at N = Ct. In
                // the example, N = 3,800,000 gives 3,800,000 × 500 × 0.05 / 2 = 47,500,000. In the
                // tr–tv band, N = 0 gives 500,000 × 200 + 500,000 × 500 × (1 − 0.125)/2 =
                // 209,375,000.
                if (Ct >= N && N > tp) { f = N * D * (1.0 - N / Ct) / 2.0; }
                else if (tp >= N && N > tr) { f = -N * cDt1 + Ct * t1 * t1 / (2.0 * D); }
                else if (tr >= N && N > tv) { f = cn1 * cDt1 + (N + cn1) * D * (1.0 - (N + cn1) / Ct) / 2.0; }
                else if (tv >= N && N > tx) { f = (N + 2.0 * cn1) * cDt1 + Ct * t3 * t3 / (2.0 * D); }
                else if (tx >= N && N > tz) { f = (N + 2.0 * cn1) * D * (1.0 - (N + 2.0 * cn1) / Ct) / 2.0; }
                else { f = 0.0; }
            }
            else
            {                     /*上端アンカーがある場合*/
                // With the ni group, the ts–tt and tt–tu bands bring in cn2 and its offset cDt2.
                // The first two bands repeat the ni = 0 formulas. These bands stay in order only
                // when Dt1 exceeds Dt2, since tr − ts = Ct·(cDt1 − cDt2)/D.
                if (Ct >= N && N > tp) { f = N * D * (1.0 - N / Ct) / 2.0; }
                else if (tp >= N && N > tr) { f = -N * cDt1 + Ct * t1 * t1 / (2.0 * D); }
                else if (tr >= N && N > ts) { f = cn1 * cDt1 + (N + cn1) * D * (1.0 - (N + cn1) / Ct) / 2.0; }
                else if (ts >= N && N > tt) { f = cn1 * (cDt1 - cDt2) - N * cDt2 + Ct * t2 * t2 / (2.0 * D); }
                else if (tt >= N && N > tu) { f = cn1 * cDt1 + cn2 * cDt2 + (N + cn1 + cn2) * D * (1.0 - (N + cn1 + cn2) / Ct) / 2.0; }
                else if (tu >= N && N > ty)
                {		/*均等分布の中立軸の算定*/
                    // Between tu and ty, slope is the combined tension cn1 + cn2 per unit of the
                    // distance cDt1 − cDt2. Dt1 equal to Dt2 makes this a division by zero, giving
                    // infinity or NaN rather than an exception.
                    slope = (cn1 + cn2) / (cDt1 - cDt2);
                    // xn comes from a single linear equation: it rises with N at rate 1/(Ct/D +
                    // slope). It must be found before ta and tb, which both interpolate on it.
                    xn = (N + cn1 + cn2 + (D / 2.0 - cDt2) * slope) / (Ct / D + slope);
                    // ta moves linearly from cn2 at xn = 0.5·D − cDt2 to cn1 at xn = 0.5·D − cDt1.
                    // That is the same span that slope is measured over.
                    ta = cn2 + (cn1 - cn2) * (0.5 * D - cDt2 - xn) / (cDt1 - cDt2);
                    // tb is cn2 times the same fraction, so it is 0 at xn = 0.5·D − cDt2 and
                    // reaches cn2 at xn = 0.5·D − cDt1.
                    tb = cn2 * (0.5 * D - cDt2 - xn) / (cDt1 - cDt2);
                    // nt gathers N, cn1, ta and twice tb into one force. The next line multiplies
                    // it by (D − xn)/2.
                    nt = N + cn1 + ta + 2.0 * tb;
                    // f adds the tension terms at offsets cDt1 and cDt2, each reduced by tb, to
                    // nt·(D − xn)/2. xn, ta and tb from this branch are not used outside it.
                    f = (cn1 - tb) * cDt1 + (ta - tb) * cDt2 + nt * (D - xn) / 2.0;
                }
                else if (ty >= N && N > taa)
                {		/* 三角分布の中立軸の算定 */
                    // Below ty the slope is (cn1 − cn2)/(D/2 − cDt1). Dt1 equal to D divides by
                    // zero, and cn2 larger than cn1 makes the slope negative.
                    slope = (cn1 - cn2) / (D / 2.0 - cDt1);
                    // xn follows the pattern of the uniform branch, with the tension terms and the
                    // slope doubled.
                    xn = (N + 2.0 * (cn1 + cn2 + (D / 2.0 - cDt1) * slope)) / (Ct / D + 2.0 * slope);
                    // ta runs from cn2 at xn = 0.5·D − cDt1 to cn1 at xn = 0. This branch needs no
                    // tb.
                    ta = cn2 + (cn1 - cn2) * (0.5 * D - cDt1 - xn) / (0.5 * D - cDt1);
                    // nt counts cn1 and ta twice each, matching the doubled terms in xn.
                    nt = N + 2.0 * cn1 + 2.0 * ta;
                    // The difference cn1 − ta acts at the summed offsets cDt1 + cDt2. Below taa,
                    // or for N above Ct, the final else leaves f at 0.
                    f = (cn1 - ta) * (cDt1 + cDt2) + nt * (D - xn) / 2.0;
                }
                else { f = 0.0; }
            }
            /* 終局耐力計算　終り */

            return (f);
        }
        /*-----------------作成 柱脚　My関数（C ）終り -------------*/


        /*-----------作成 柱脚　Mu関数（SI ）  -------------*/
        public static double IS_Base_SC_fMu_SI(long no, long ni, double Fc, double F,
              double B, double D, double Dt1, double Dt2,
              double Ab, double k, double w, double N)
        {
            // Uses the same band chain and moment formulas as IS_Base_SC_fMy_SI, but with other
            // capacities. Ct = 0.85·B·D·Fc with no bpcode rule, each group's tension is its count
            // times Ab·F·k without the w or cDt2/cDt1 factors, and there is no load-case
            // reduction. make_IS_Base_SC_Nu_SI repeats these definitions, so the two must change
            // together.
            double
                cDt1, cDt2, Ct, ss, st, cn1, cn2, f = 0.0;
            double slope, xn, ta, tb, nt;



            // As in IS_Base_SC_fMy_SI, the halved distances are used as offsets from 0.5·D.
            cDt1 = 0.5 * Dt1;
            cDt2 = 0.5 * Dt2;

            /* CQs1*/

            Ct = 0.85 * B * D * Fc;		/*CQs2*/


            /*引張耐力計算*/
            ss = F * k;
            // st copies ss, so both groups have the same strength per bolt. cn1 and cn2 differ
            // only through no and ni.
            st = ss;

            // Example: no = 4, Ab = 353, F = 235 and k = 1 give cn1 = 331,820. With ni = 0, cn2 is
            // exactly 0.
            cn1 = no * Ab * ss;
            cn2 = ni * Ab * st;
            /*引張耐力計算終り*/
            /*終局耐力計算*/     /*CQs3*/

  
            double t1 = 0.5 * D + cDt1;
            double t2 = 0.5 * D + cDt2;
            double t3 = 0.5 * D - cDt1;
            // These are the same limit formulas as in IS_Base_SC_fMy_SI. With B = D = 500, Fc =
            // 24, Dt1 = 400 and cn1 = 331,820: Ct = 5,100,000, tp = 5,100,000 × 450/500 =
            // 4,590,000 and tr = 4,258,180.
            double tp = Ct * (0.5 * D + cDt1) / D;
            double tr = Ct * (0.5 * D + cDt1) / D - cn1;
            double ts = Ct * (0.5 * D + cDt2) / D - cn1;
            double tt = Ct * (0.5 * D + cDt2) / D - (cn1 + cn2);
            double tu = Ct * (0.5 * D - cDt2) / D - (cn1 + cn2);
            double tv = Ct * (0.5 * D - cDt1) / D - cn1;
            double tx = Ct * (0.5 * D - cDt1) / D - 2.0 * cn1;
            double ty = Ct * (0.5 * D - cDt1) / D - 2.0 * (cn1 + cn2);
            double tz = -2.0 * cn1;
            double taa = -4.0 * cn1;

            // ni = 0 picks the shorter chain, which ends at tz = −2·cn1. N at or below tz, or
            // above Ct, returns 0.
            if (ni == 0)
            {		/*上端アンカーが無い場合*/
                // In the example, N = 5,000,000 lies between tp and Ct. It gives 5,000,000 × 500 ×
                // (1 − 5/5.1)/2, about 24,510,000.
                if (Ct >= N && N > tp) { f = N * D * (1.0 - N / Ct) / 2.0; }
                else if (tp >= N && N > tr) { f = -N * cDt1 + Ct * t1 * t1 / (2.0 * D); }
                else if (tr >= N && N > tv) { f = cn1 * cDt1 + (N + cn1) * D * (1.0 - (N + cn1) / Ct) / 2.0; }
                else if (tv >= N && N > tx) { f = (N + 2.0 * cn1) * cDt1 + Ct * t3 * t3 / (2.0 * D); }
                else if (tx >= N && N > tz) { f = (N + 2.0 * cn1) * D * (1.0 - (N + 2.0 * cn1) / Ct) / 2.0; }
                else { f = 0.0; }
            }
            else
            {			/*上端アンカーがある場合*/
                // The ni chain runs through the same seven bands as in IS_Base_SC_fMy_SI, ending
                // at taa = −4·cn1. It needs Dt1 greater than Dt2 for its bands to stay in order.
                if (Ct >= N && N > tp) { f = N * D * (1.0 - N / Ct) / 2.0; }
                else if (tp >= N && N > tr) { f = -N * cDt1 + Ct * t1 * t1 / (2.0 * D); }
                else if (tr >= N && N > ts) { f = cn1 * cDt1 + (N + cn1) * D * (1.0 - (N + cn1) / Ct) / 2.0; }
                else if (ts >= N && N > tt) { f = cn1 * (cDt1 - cDt2) - N * cDt2 + Ct * t2 * t2 / (2.0 * D); }
                else if (tt >= N && N > tu) { f = cn1 * cDt1 + cn2 * cDt2 + (N + cn1 + cn2) * D * (1.0 - (N + cn1 + cn2) / Ct) / 2.0; }
                else if (tu >= N && N > ty)
                {	/*均等分布の中立軸の算定*/
                    // This divides by cDt1 − cDt2, as in the matching branch of IS_Base_SC_fMy_SI,
                    // so equal distances give infinity or NaN.
                    slope = (cn1 + cn2) / (cDt1 - cDt2);
                    xn = (N + cn1 + cn2 + (D / 2.0 - cDt2) * slope) / (Ct / D + slope);
                    ta = cn2 + (cn1 - cn2) * (0.5 * D - cDt2 - xn) / (cDt1 - cDt2);
                    tb = cn2 * (0.5 * D - cDt2 - xn) / (cDt1 - cDt2);
                    nt = N + cn1 + ta + 2.0 * tb;
                    f = (cn1 - tb) * cDt1 + (ta - tb) * cDt2 + nt * (D - xn) / 2.0;
                }
                else if (ty >= N && N > taa)
                {		/*三角分布の中立軸の算定*/
                    // This divides by D/2 − cDt1, so Dt1 equal to D gives infinity or NaN. The xn,
                    // ta and nt steps mirror IS_Base_SC_fMy_SI.
                    slope = (cn1 - cn2) / (D / 2.0 - cDt1);
                    xn = (N + 2.0 * (cn1 + cn2 + (D / 2.0 - cDt1) * slope)) / (Ct / D + 2.0 * slope);
                    ta = cn2 + (cn1 - cn2) * (0.5 * D - cDt1 - xn) / (0.5 * D - cDt1);
                    nt = N + 2.0 * cn1 + 2.0 * ta;
                    f = (cn1 - ta) * (cDt1 + cDt2) + nt * (D - xn) / 2.0;
                }
                else { f = 0.0; }
            }
            /*終局耐力計算終り*/
            /* CQs4*/

            return (f);
        }
        /*-----------------作成 柱脚　Mu関数（SI ） -------------*/
        // D0.IS_Base_SC_Qa, D0.IS_Base_SC_Qu - 作成 -----41/02/20

        public static double IS_Base_SC_Qa(double Qa, double lower_limit_N, double N)
        {

            // N strictly below lower_limit_N returns 0, and N equal to the limit keeps Qa.
            // Example: Qa = 120 and lower_limit_N = −972 give 0 at N = −1000 and 120 at N = −972.
            if (N < lower_limit_N) Qa = 0.0;

            return (Qa);
        }


        /// <summary>
        /// Same rule as IS_Base_SC_Qa, applied to Qu. A lower_limit_N of 0 zeroes Qu for any
        /// negative N.
        /// </summary>
        public static double IS_Base_SC_Qu(double Qu, double lower_limit_N, double N)
        {

            if (N < lower_limit_N) Qu = 0.0;

            return (Qu);
        }


        /*-----------作成 MN曲線 関数（SI単位系） -------------*/
        public static long make_IS_Base_SC_MN_curve_SI(long load_case, long no, long ni, double Fc, double F,
            double B, double D, double Dt1, double Dt2,
            double Ab, double k, double w, ref double[] N, ref double[] M, String bpcode)
        {


            // Works in two passes over the caller's arrays. First it fills N and its moments for
            // one half of the curve. Then it appends a reversed copy with negated moments and
            // returns the total count. N and M are never reassigned, so they must already hold
            // twice the sampled count. With Ct above the lowest limit the samplers write 37 or 38
            // points when ni = 0 and 39 or 40 otherwise, so up to 80 entries can be written.
            long
                num, j;
            double maxN, maxM, minN, minM;

            num = 0;
            // load_case 0 and 1 use the My pair, and 2 uses the Mu pair. Any other value leaves
            // num at 0, so every loop below is skipped, the arrays are untouched and 0 is
            // returned.
            if (load_case == 0 || load_case == 1)
            {
                // The Ab argument goes into the Ae parameter of both the sampler and
                // IS_Base_SC_fMy_SI, so both build cn1 and cn2 from the same area.
                num = make_IS_Base_SC_Ny_SI(load_case, no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, ref N, bpcode);

                // The first and last sorted points get M = 0 without calling the capacity routine.
                // When Dt1 < D the largest N is Ct, where the first band's formula also gives 0.
                M[0] = 0.0;
                // The interior points pass the sampler's exact arguments, so each band limit
                // stored in N falls on a band edge in IS_Base_SC_fMy_SI. There it is evaluated
                // with the lower band's formula.
                for (j = 1; j < num - 1; j++) { M[j] = IS_Base_SC_fMy_SI(load_case, no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, N[j], bpcode); }

                M[num - 1] = 0.0;
            }
            // This is a separate if rather than an else. Only one of the two tests can hold for a
            // given load_case, so num is set by at most one sampler.
            if (load_case == 2)
            {
                num = make_IS_Base_SC_Nu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, ref N);

                M[0] = 0.0;
                // Moments come from IS_Base_SC_fMu_SI with the same inputs as
                // make_IS_Base_SC_Nu_SI, so the vertices line up with that routine's bands.
                for (j = 1; j < num - 1; j++) { M[j] = IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, N[j]); }

                M[num - 1] = 0.0;
            }
            /*------以下データの線対称を生成---------*/
            j = num;
            // Copies the points in reverse after the last one and negates M. For N = {a, b, c} and
            // M = {0, m, 0} the result is N = {a, b, c, c, b, a} and M = {0, m, 0, −0, −m, −0}, so
            // the curve goes out along positive moments and back along negative ones.
            for (long i = num - 1; i >= 0; i--)
            {
                N[j] = N[i];
                M[j] = -M[i];
                j++;
            }
            // num now counts both halves, exactly twice the sampled count.
            num = j;
            /*----------To compute maximum and minimum value---*/
            maxN = 0; maxM = 0;
            for (long i = 0; i < num; i++)
            {
                maxN = Math.Max(maxN, N[i]);
                maxM = Math.Max(maxM, M[i]);
            }
            minN = maxN; minM = maxM;
            for (long i = 0; i < num; i++)
            {
                minN = Math.Min(minN, N[i]);
                minM = Math.Min(minM, M[i]);
            }
            // The result is the number of valid entries in N and M. Entries past it keep whatever
            // the caller's arrays held.
            return (num);
        }
        /*-----------My curve  compute 10099 S63.02.09 -------------*/
        private static long make_IS_Base_SC_Ny_SI(long load_case, long no, long ni, double Fc, double F, double B, double D, double Dt1,
             double Dt2, double Ae, double k, double w, ref double[] N, String bpcode)
        {
            // Fills N with a sorted list of axial forces for the My curve. The list holds evenly
            // spaced values from the lowest band limit up to Ct, Ct itself, the band limits of
            // IS_Base_SC_fMy_SI, 0, and Ct/2 − (cn1 + cn2). The band limits give the curve a
            // vertex wherever the moment formula changes. It returns how many entries it wrote.
            double tmp;
            double Ct, cDt1, cDt2, cn1, cn2;
            double t0, t1, t2, t3, t4, t5, t6, t7, t8, t9, t10;
            double tlow, step;
            long num, j, pos;


            cDt1 = 0.5 * Dt1;
            cDt2 = 0.5 * Dt2;
            /*　引張支圧強度Ｂｔ */
            Ct = B * D * Fc * (2.0 / 3.0);
            // Same Ct rule as IS_Base_SC_fMy_SI, including the 13·B·D override for bpcode C362 and
            // C462. If this differs, the sampled limits stop matching that routine's bands.
            if (bpcode == "C362" || bpcode == "C462")
            { Ct = 13.0 * B * D; }

            /* 引張耐力  */
            cn1 = no * Ae * F * k;
            // Same cn1 and cn2 definitions as in IS_Base_SC_fMy_SI, with the cDt2/cDt1 scaling on
            // the ni group.
            cn2 = ni * Ae * F * k * w * cDt2 / cDt1;

            /*　荷重係数*/
            if (load_case == 0)
            {
                // The load_case 0 reduction must also match IS_Base_SC_fMy_SI: Ct is halved and
                // the tensions are divided by 1.5.
                Ct /= 2.0;
                cn1 /= 1.5;
                cn2 /= 1.5;
            }

            /*---------Make_Ny_curve---*/
            t1 = Ct * (0.5 * D + cDt1) / D;
            // With t1 just above, t1 to t10 are, in order, tp, tr, ts, tt, tu, tv, tx, ty, tz and
            // taa of IS_Base_SC_fMy_SI.
            t2 = Ct * (0.5 * D + cDt1) / D - cn1;
            t3 = Ct * (0.5 * D + cDt2) / D - cn1;
            t4 = Ct * (0.5 * D + cDt2) / D - (cn1 + cn2);
            t5 = Ct * (0.5 * D - cDt2) / D - (cn1 + cn2);
            t6 = Ct * (0.5 * D - cDt1) / D - cn1;
            t7 = Ct * (0.5 * D - cDt1) / D - 2.0 * cn1;
            t8 = Ct * (0.5 * D - cDt1) / D - 2.0 * (cn1 + cn2);
            // t9 and t10 become the lowest grid value, for ni = 0 and for non-zero ni.
            t9 = -2.0 * cn1;
            t10 = -4.0 * cn1;

            // With ni = 0 the grid starts at t9 = −2·cn1, the bottom of that chain. Example: Ct =
            // 4,000,000 and cn1 = 500,000 give tlow = −1,000,000 and a step of 5,000,000/30 ≈
            // 166,667.
            if (ni == 0)
            {
                t0 = Ct;
                tlow = t9;
                // The 30 intervals fix the density of the curve. Changing the divisor changes the
                // point count and therefore the array size callers must supply.
                step = (t0 - tlow) / 30.0;
                pos = 0;
                tmp = tlow;
                N[pos++] = tmp;
                tmp += step;

                // Adds tlow + k·step while it stays below Ct. Rounding in the running sum can
                // leave the last value just under Ct and add one more point, so this gives 30 or
                // 31 values before Ct is added explicitly.
                while (tmp < t0) { N[pos++] = tmp; tmp += step; }
                // Ct is stored exactly, so the top of the curve does not depend on the rounding in
                // the sum above.
                N[pos++] = t0;
                // The ni = 0 chain's own limits are added: tp, tr, tv and tx. tz is already the
                // first grid value. Values equal to grid points are kept as duplicates.
                N[pos++] = (t1);     /* 2 */
                N[pos++] = (t2);     /* 3 */
                N[pos++] = (t6);     /* 6 */
                N[pos++] = (t7);     /* 7 */
                N[pos++] = (0);       /* 23 */
                // With ni = 0 and Dt1 non-zero, cn2 is 0, so this value is Ct/2 − cn1.
                N[pos++] = (Ct * 0.5 - (cn1 + cn2));      /*25  */
                num = pos;
            }
            else
            {
                // The non-zero ni chain ends at taa = −4·cn1, so the grid starts there.
                t0 = Ct;
                tlow = t10;
                step = (t0 - tlow) / 30.0;
                pos = 0;
                tmp = tlow;
                N[pos++] = tmp;
                tmp += step;

                // Same stepping as the ni = 0 branch, over the wider range up to Ct.
                while (tmp < t0) { N[pos++] = tmp; tmp += step; }
                N[pos++] = t0;
                // Adds tp, tr, ts, tt, tu and ty, the limits of the ni chain. tv and tx are left
                // out because that chain does not test them.
                N[pos++] = (t1);         /* 1 */
                N[pos++] = (t2); 	       /* 3 */
                N[pos++] = (t3); 	       /* 4 */
                N[pos++] = (t4); 	       /* 5 */
                N[pos++] = (t5); 	       /* 7 */
                // Then 0 and Ct/2 − (cn1 + cn2), as in the ni = 0 branch.
                N[pos++] = (t8);         /* 8 */
                N[pos++] = (0);               /* 23 */
                N[pos++] = (Ct * 0.5 - (cn1 + cn2));        /* 25 */
                num = pos;
            }
            /*	　バブルソート（上／下）　*/
            for (j = 0; j < num; j++)
            {
                // Sorts ascending by comparing each slot with every later slot and swapping when
                // they are out of order, about num²/2 comparisons for some 40 values. This is
                // needed because the limits were added out of order. make_IS_Base_SC_MN_curve_SI
                // treats N[0] and N[num − 1] as the ends of the curve.
                for (long p = j + 1; p < num; p++)
                {
                    // Equal values are never swapped, so duplicates stay next to each other after
                    // sorting.
                    if (N[j] > N[p])
                    {
                        tmp = N[j];
                        N[j] = N[p];
                        N[p] = tmp;
                    }
                }
            }

            // Only positions 0 to num − 1 were written; positions beyond keep their previous
            // contents.
            return (num);
        }
        /*-----------My curve  compute 10099 終 り-------*/
        /*-----------Mu curve  compute 10099 S63.02.09 -------------*/
        private static long make_IS_Base_SC_Nu_SI(long no, long ni, double Fc, double F, double B, double D, double Dt1, double Dt2,
                   double Ab, double k, double w, ref double[] N)
        {
            // Samples N in the same way as make_IS_Base_SC_Ny_SI, but uses IS_Base_SC_fMu_SI's
            // capacities: Ct = 0.85·B·D·Fc and tensions of Ab·F·k per bolt, with no bpcode or load
            // case. Its vertices therefore fall on that routine's band edges.
            double tmp;
            double  cDt1, cDt2, Ct, ss, st, cn1, cn2;
            double t0, t1, t2, t3, t4, t5, t6, t7, t8, t9, t10;
            double tlow, step;
            long num, j, pos;
            
            
            cDt1 = 0.5 * Dt1;
            cDt2 = 0.5 * Dt2;

            // No bpcode rule or load-case reduction applies here, matching IS_Base_SC_fMu_SI.
            Ct = 0.85 * B * D * Fc;		/*CQs2*/

            /*引張耐力計算*/
            ss = F * k;
            st = ss;

            cn1 = no * Ab * ss;
            // cn2 uses ni·Ab·F·k with no w or distance ratio, matching IS_Base_SC_fMu_SI.
            cn2 = ni * Ab * st;
            /*終局耐力計算*/     /*CQs3*/
            t1 = Ct * (0.5 * D + cDt1) / D;
            // With t1 above, these repeat the band limits of IS_Base_SC_fMu_SI in the same order
            // as in make_IS_Base_SC_Ny_SI.
            t2 = Ct * (0.5 * D + cDt1) / D - cn1;
            t3 = Ct * (0.5 * D + cDt2) / D - cn1;
            t4 = Ct * (0.5 * D + cDt2) / D - (cn1 + cn2);
            t5 = Ct * (0.5 * D - cDt2) / D - (cn1 + cn2);
            t6 = Ct * (0.5 * D - cDt1) / D - cn1;
            t7 = Ct * (0.5 * D - cDt1) / D - 2.0 * cn1;
            t8 = Ct * (0.5 * D - cDt1) / D - 2.0 * (cn1 + cn2);
            t9 = -2.0 * cn1;
            t10 = -4.0 * cn1;

            // ni = 0 starts at −2·cn1 and non-zero ni at −4·cn1, as in make_IS_Base_SC_Ny_SI.
            if (ni == 0)
            {
                t0 = Ct;
                tlow = t9;
                step = (t0 - tlow) / 30.0;
                pos = 0;
                tmp = tlow;
                N[pos++] = tmp;
                tmp += step;

                // Gives 30 or 31 grid values depending on rounding in the running sum. Then Ct and
                // six extra values are added.
                while (tmp < t0) { N[pos++] = tmp; tmp += step; }
                N[pos++] = t0;
                N[pos++] = (t1);     /* 2 */
                N[pos++] = (t2);     /* 3 */
                N[pos++] = (t6);     /* 6 */
                N[pos++] = (t7);     /* 7 */
                N[pos++] = (0);       /* 23 */
                N[pos++] = (Ct * 0.5 - (cn1 + cn2));      /*25  */
                num = pos;

            }
            else
            {
                // The ni chain starts at −4·cn1 and later adds the eight values tp, tr, ts, tt,
                // tu, ty, 0 and Ct/2 − (cn1 + cn2).
                t0 = Ct;
                tlow = t10;
                step = (t0 - tlow) / 30.0;
                pos = 0;
                tmp = tlow;
                N[pos++] = tmp;
                tmp += step;

                while (tmp < t0) { N[pos++] = tmp; tmp += step; }

                N[pos++] = t0;
                // The same limit selection as the ni branch of make_IS_Base_SC_Ny_SI.
                N[pos++] = (t1);         /* 1 */
                N[pos++] = (t2); 	       /* 3 */
                N[pos++] = (t3); 	       /* 4 */
                N[pos++] = (t4); 	       /* 5 */
                N[pos++] = (t5); 	       /* 7 */
                N[pos++] = (t8);         /* 8 */
                N[pos++] = (0);               /* 23 */
                N[pos++] = (Ct * 0.5 - (cn1 + cn2));        /* 25 */
                num = pos;
            }

            /*	　バブルソート（上／下）　*/
            for (j = 0; j < num; j++)
            {
                // Same ascending sort as in make_IS_Base_SC_Ny_SI. The curve builder relies on it
                // for its zero-moment ends.
                for (long p = j + 1; p < num; p++)
                {
                    if (N[j] > N[p])
                    {
                        tmp = N[j];
                        N[j] = N[p];
                        N[p] = tmp;
                    }
                }
            }

            // Returns the number of values written, at most 40.
            return (num);
        }
        /*-----------Mu curve  compute 10099 終 り-------*/


        /*　メンバー名称編集                            */
        private static void sub_IS_Base_Name(String name, ref String seihin, ref String F_flg)
        {
            // Splits name at its first '-'. seihin gets the part before the dash and F_flg gets
            // the rest, dash included: 'S302-3' gives 'S302' and '-3', and 'A-B-C' gives 'A' and
            // '-B-C'. With no dash, seihin is the whole name and F_flg is empty. A leading dash
            // gives an empty seihin. A null name throws NullReferenceException at name.Length.
            Int64 i, j;



            // Both outputs are set before the search, so a name without a dash still returns
            // defined values.
            j = name.Length;
            seihin = name;
            F_flg = "";

            for (i = 0; i < j; i++)
            {
                // Returning at the first dash is what keeps any later dashes inside F_flg.
                if (name[(int)i] == '-')
                {
                    F_flg = name.Substring((int)i);
                    seihin = name.Substring(0, (int)i);
                    
                    // Both Substring calls use the same index i, so seihin plus F_flg always
                    // rebuilds name.
                    return;
                }
            }
        }


        /*　角形鋼管部材かの判定                         */
        public static bool IS_Base_seihin_check(String name)
        {
            // Accepts the name if its base code is one of the listed S, T or C codes and its
            // suffix is exactly '-1', '-2' or '-3', or if IS_Base_seihin_check_H accepts it. That
            // check ignores the suffix. 'S302-2' passes, but 'S302-4' and a bare 'S302' do not.
            // 'H3015A' and 'H3015A-9' both pass.
            String F_flg = "";
            String s = "";
            sub_IS_Base_Name(name, ref s, ref F_flg);

            // The S and T codes listed here are the ones that have entries in
            // IS_Base_Column_Size_Check_RBox and the load tables below.
            if (strcmp(s, "S15") == 0 || strcmp(s, "S151") == 0 ||
                strcmp(s, "S17") == 0 || strcmp(s, "S171") == 0 ||
                strcmp(s, "S200") == 0 || strcmp(s, "S201") == 0 ||
                strcmp(s, "S250") == 0 || strcmp(s, "S251") == 0 || strcmp(s, "S252") == 0 || strcmp(s, "S253") == 0 ||
                strcmp(s, "S301") == 0 || strcmp(s, "S302") == 0 || strcmp(s, "S303") == 0 || strcmp(s, "S304") == 0 ||
                strcmp(s, "S351") == 0 || strcmp(s, "S352") == 0 || strcmp(s, "S353") == 0 || strcmp(s, "S354") == 0 ||
                strcmp(s, "S401") == 0 || strcmp(s, "S402") == 0 || strcmp(s, "S403") == 0 || strcmp(s, "S404") == 0 ||
                strcmp(s, "S451") == 0 || strcmp(s, "S452") == 0 || strcmp(s, "S453") == 0 || strcmp(s, "S454") == 0 ||
                strcmp(s, "S501") == 0 || strcmp(s, "S502") == 0 || strcmp(s, "S503") == 0 || strcmp(s, "S504") == 0 ||
                strcmp(s, "S551") == 0 || strcmp(s, "S552") == 0 || strcmp(s, "S553") == 0 || strcmp(s, "S554") == 0 ||
                strcmp(s, "T253") == 0 ||
                strcmp(s, "T302") == 0 || strcmp(s, "T303") == 0 || strcmp(s, "T304") == 0 ||
                strcmp(s, "T351") == 0 || strcmp(s, "T352") == 0 ||
                strcmp(s, "T401") == 0 ||
                strcmp(s, "T451") == 0)
            {
                // All three suffixes pass here, though several codes get min_t only for some of
                // them in IS_Base_Column_Size_Check_RBox, where the others then give false.
                if (strcmp(F_flg, "-1") == 0 || strcmp(F_flg, "-2") == 0 || strcmp(F_flg, "-3") == 0)
                {
                    return (true);
                }
            }
            // The C codes accept the same three suffixes. In IS_Base_Column_Size_Check_Pipe only
            // '-1' and '-2' can set a thickness.
            if (strcmp(s, "C19") == 0 || strcmp(s, "C21") == 0 ||
                strcmp(s, "C261") == 0 || strcmp(s, "C262") == 0 ||
                strcmp(s, "C311") == 0 || strcmp(s, "C312") == 0 ||
                strcmp(s, "C361") == 0 || strcmp(s, "C362") == 0 ||
                strcmp(s, "C411") == 0 || strcmp(s, "C412") == 0 || strcmp(s, "C413") == 0 ||
                strcmp(s, "C461") == 0 || strcmp(s, "C462") == 0 || strcmp(s, "C463") == 0 ||
                strcmp(s, "C501") == 0 || strcmp(s, "C502") == 0 || strcmp(s, "C503") == 0 ||
                strcmp(s, "C551") == 0 || strcmp(s, "C552") == 0 || strcmp(s, "C553") == 0)
            {
                if (strcmp(F_flg, "-1") == 0 || strcmp(F_flg, "-2") == 0 || strcmp(F_flg, "-3") == 0)
                {
                    return (true);
                }
            }
            // The H test runs last and splits the name again for itself.
            if (IS_Base_seihin_check_H(name))
            {
                return (true);
            }
            // An empty name reaches here with no exception, because all the comparisons use the
            // empty code.
            return (false);

        }


        /*　Ｈ形鋼部材かの判定                        */
        private static bool IS_Base_seihin_check_H(String name)
        {
            // Only the base code is compared. F_flg is split off but never read, so any suffix, or
            // none, is accepted.
            String F_flg = "";
            String s = "";
            sub_IS_Base_Name(name, ref s, ref F_flg);

            // The A list has 21 codes and the X list 19: H4042 and H7030 appear only with the A
            // ending. The H tables below follow the same sets.
            if (strcmp(s, "H2020A") == 0 || strcmp(s, "H2525A") == 0 ||
                strcmp(s, "H3015A") == 0 || strcmp(s, "H3020A") == 0 || strcmp(s, "H3030A") == 0 ||
                strcmp(s, "H3517A") == 0 || strcmp(s, "H3525A") == 0 || strcmp(s, "H3535A") == 0 ||
                strcmp(s, "H4020A") == 0 || strcmp(s, "H4030A") == 0 ||
                strcmp(s, "H4040A") == 0 || strcmp(s, "H4041A") == 0 || strcmp(s, "H4042A") == 0 ||
                strcmp(s, "H4520A") == 0 || strcmp(s, "H4530A") == 0 ||
                strcmp(s, "H5020A") == 0 || strcmp(s, "H5030A") == 0 || strcmp(s, "H5031A") == 0 ||
                strcmp(s, "H6020A") == 0 || strcmp(s, "H6030A") == 0 ||
                strcmp(s, "H7030A") == 0 ||
                strcmp(s, "H2020X") == 0 || strcmp(s, "H2525X") == 0 ||
                strcmp(s, "H3015X") == 0 || strcmp(s, "H3020X") == 0 || strcmp(s, "H3030X") == 0 ||
                strcmp(s, "H3517X") == 0 || strcmp(s, "H3525X") == 0 || strcmp(s, "H3535X") == 0 ||
                strcmp(s, "H4020X") == 0 || strcmp(s, "H4030X") == 0 ||
                strcmp(s, "H4040X") == 0 || strcmp(s, "H4041X") == 0 ||
                strcmp(s, "H4520X") == 0 || strcmp(s, "H4530X") == 0 ||
                strcmp(s, "H5020X") == 0 || strcmp(s, "H5030X") == 0 || strcmp(s, "H5031X") == 0 ||
                strcmp(s, "H6020X") == 0 || strcmp(s, "H6030X") == 0)
            {
                // Acceptance here also makes IS_Base_lower_limit_N_H return a non-zero value for
                // tabled load cases and directions.
                return (true);
            }
            return (false);

        }


        /*　鋼材の基準強度判定                         */
        public static double IS_Base_Member_F(String name)
        {
            // Picks a value from the first letter of the base code and the suffix. S or T with
            // '-1', '-2' or '-3' give 235, 295 or 325. C with '-1' or '-2' gives 235 or 325. H
            // codes use their sixth character, A giving 235 and X giving 325, whatever the suffix.
            // Anything else, such as 'C361-3' or a suffix-less 'S302', returns 0.
            String s = "", t = "";
            sub_IS_Base_Name(name, ref s, ref t);

            // s[0] throws IndexOutOfRangeException when the base code is empty, as for an empty
            // name or one starting with '-'.
            if (s[0] == 'S' || s[0] == 'T')
            {
                if (strcmp(t, "-1") == 0)
                {
                    return (235);
                }
                if (strcmp(t, "-2") == 0)
                {
                    return (295);
                }
                if (strcmp(t, "-3") == 0)
                {
                    return (325);
                }
            }
            // For C codes '-3' matches nothing here, so the method falls through to the H tests
            // and returns 0.
            if (s[0] == 'C')
            {
                if (strcmp(t, "-1") == 0)
                {
                    return (235);
                }
                if (strcmp(t, "-2") == 0)
                {
                    return (325);
                }
            }
            // s[5] needs a base code of at least six characters, so a shorter code starting with
            // 'H' throws IndexOutOfRangeException. 'H3015A-2' returns 235 because the suffix is
            // not examined.
            if (s[0] == 'H' && s[5] == 'A')
            {
                return (235);
            }
            if (s[0] == 'H' && s[5] == 'X')
            {
                return (325);
            }
            // This is the result for unknown letters, unlisted suffixes and H codes whose sixth
            // character is neither A nor X.
            return (0);

        }

        /*　指定規格に適合する角形鋼管かの判定               */
        public static bool IS_Base_Column_Size_Check_RBox(String name, double Bx, double By, double t)
        {
            // Only square sections pass. Bx and By must agree within 0.00001, and the width must
            // equal the nominal width tied to the base code. The matching block picks min_t from
            // the suffix. The result is true only if such a value was set and t, cut to
            // hundredths, does not exceed it. A suffix a block does not list, such as '-3' for
            // S15, leaves min_t at 0 and returns false.
            String s = "", f = "";
            double min_t = 0.0, max_B = 0.0;


            // max_B is just Bx. Since Bx and By must match, either would serve.
            max_B = Bx;


            // The tolerance works on the raw double difference, so 300 and 300.000001 count as
            // equal while 300 and 300.1 return false at once.
            if (Math.Abs(Bx - By) > 0.00001)
            {
                return (false);
            }

            sub_IS_Base_Name(name, ref s, ref f);

            // Each block tests one exact base code, so at most one of them can set min_t. Every
            // block also demands its own width, so 'S15' with a width of 175 gets no value and
            // returns false.
            if (strcmp(s, "S15") == 0 && Math.Abs(max_B - 150.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0)
                {
                    min_t = 9;
                }
                if (strcmp(f, "-2") == 0)
                {
                    min_t = 6;
                }
            }
            // Codes ending in 1 at widths 150 and 175 take the same value for both accepted
            // suffixes.
            if (strcmp(s, "S151") == 0 && Math.Abs(max_B - 150.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;

                }
            }
            if (strcmp(s, "S17") == 0 && Math.Abs(max_B - 175.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0)
                {
                    min_t = 9;
                }
                if (strcmp(f, "-2") == 0)
                {
                    min_t = 6;
                }
            }
            if (strcmp(s, "S171") == 0 && Math.Abs(max_B - 175.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;

                }
            }
            if (strcmp(s, "S200") == 0 && Math.Abs(max_B - 200.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 9;

                }
            }
            if (strcmp(s, "S201") == 0 && Math.Abs(max_B - 200.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;

                }
            }
            // At width 250 there are four codes, S250 to S253, each accepting only '-1' or '-2',
            // with values 6, 9, 12 and 16.
            if (strcmp(s, "S250") == 0 && Math.Abs(max_B - 250.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 6;
                }
            }
            if (strcmp(s, "S251") == 0 && Math.Abs(max_B - 250.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S252") == 0 && Math.Abs(max_B - 250.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                
            }
            if (strcmp(s, "S253") == 0 && Math.Abs(max_B - 250.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                
            }
            if (strcmp(s, "S301") == 0 && Math.Abs(max_B - 300.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S302") == 0 && Math.Abs(max_B - 300.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                // From S302 onward, suffix '-3' has its own value, one table step below the '-1'
                // and '-2' value: 9 against 12 here.
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S303") == 0 && Math.Abs(max_B - 300.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "S304") == 0 && Math.Abs(max_B - 300.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 19;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 16;
                }
            }
            if (strcmp(s, "S351") == 0 && Math.Abs(max_B - 350.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S352") == 0 && Math.Abs(max_B - 350.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "S353") == 0 && Math.Abs(max_B - 350.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 19;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 16;
                }
            }
            if (strcmp(s, "S354") == 0 && Math.Abs(max_B - 350.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 22;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 19;
                }
            }
            if (strcmp(s, "S401") == 0 && Math.Abs(max_B - 400.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S402") == 0 && Math.Abs(max_B - 400.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "S403") == 0 && Math.Abs(max_B - 400.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 19;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 16;
                }
            }
            if (strcmp(s, "S404") == 0 && Math.Abs(max_B - 400.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 22;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 19;
                }
            }
            if (strcmp(s, "S451") == 0 && Math.Abs(max_B - 450.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S452") == 0 && Math.Abs(max_B - 450.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "S453") == 0 && Math.Abs(max_B - 450.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 19;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 16;
                }
            }
            if (strcmp(s, "S454") == 0 && Math.Abs(max_B - 450.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 22;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 19;
                }
            }
            if (strcmp(s, "S501") == 0 && Math.Abs(max_B - 500.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S502") == 0 && Math.Abs(max_B - 500.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "S503") == 0 && Math.Abs(max_B - 500.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 19;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 16;
                }
            }
            if (strcmp(s, "S504") == 0 && Math.Abs(max_B - 500.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 22;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 19;
                }
            }
            if (strcmp(s, "S551") == 0 && Math.Abs(max_B - 550.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "S552") == 0 && Math.Abs(max_B - 550.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "S553") == 0 && Math.Abs(max_B - 550.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 19;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 16;
                }
            }
            if (strcmp(s, "S554") == 0 && Math.Abs(max_B - 550.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 22;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 19;
                }
            }
            // The T codes reuse the S widths. T253 accepts only '-1' and '-2', like S253.
            if (strcmp(s, "T253") == 0 && Math.Abs(max_B - 250.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
            }

            // Each T entry at widths 300 to 450 mirrors the S entry with the same width and pair
            // of values.
            if (strcmp(s, "T302") == 0 && Math.Abs(max_B - 300.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "T303") == 0 && Math.Abs(max_B - 300.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "T304") == 0 && Math.Abs(max_B - 300.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 19;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 16;
                }
            }
            if (strcmp(s, "T351") == 0 && Math.Abs(max_B - 350.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "T352") == 0 && Math.Abs(max_B - 350.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 16;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 12;
                }
            }
            if (strcmp(s, "T401") == 0 && Math.Abs(max_B - 400.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            if (strcmp(s, "T451") == 0 && Math.Abs(max_B - 450.0) < 0.00001)
            {
                if (strcmp(f, "-1") == 0 || strcmp(f, "-2") == 0)
                {
                    min_t = 12;
                }
                if (strcmp(f, "-3") == 0)
                {
                    min_t = 9;
                }
            }
            /*ミリ単位以下は切り捨てる */
            if (min_t > 0 && (Int64)(t * 100) <= (Int64)(min_t * 100))
            {
                
                // Reached when a table value exists and the truncated t·100 is at most the
                // truncated min_t·100. With min_t = 12, t = 12.004 gives 1200 and passes, and t =
                // 12.5 gives 1250 and fails.
                return (true);
            }
            
            // Also the result for an unknown base code, a width mismatch or an unlisted suffix.
            return (false);

        }

        /*　指定規格に適合する鋼管かの判定                   */
        public static bool IS_Base_Column_Size_Check_Pipe(String name, double D, double t)
        {

            // Works like the square check, for circular sections. The base code fixes a nominal
            // diameter D, matched within 0.00001, and the suffix sets min_t. The result is true
            // only when min_t was set and t, cut to hundredths, does not exceed it. Several codes
            // accept two diameters, such as C411 with 400.0 or 406.4, each with its own thickness
            // per suffix.
            String s = "", f = "";
            double min_t = 0.0;


            sub_IS_Base_Name(name, ref s, ref f);
            // C19, C21, C261 and C262 accept only suffix '-1'. With '-2', min_t stays 0 and the
            // result is false.
            if (strcmp(s, "C19") == 0 && Math.Abs(D - 190.7) < 0.00001 && strcmp(f, "-1") == 0)
            {
                min_t = 8.2;
            }



            if (strcmp(s, "C21") == 0 && Math.Abs(D - 216.3) < 0.00001 && strcmp(f, "-1") == 0)
            {
                min_t = 12.7;
            }



            if (strcmp(s, "C261") == 0 && Math.Abs(D - 267.4) < 0.00001 && strcmp(f, "-1") == 0)
            {
                min_t = 12.7;
            }



            if (strcmp(s, "C262") == 0 && Math.Abs(D - 267.4) < 0.00001 && strcmp(f, "-1") == 0)
            {
                min_t = 16;
            }



            // From C311 onward, suffix '-2' has its own smaller value. The else if matters little
            // because a suffix string can match only one branch.
            if (strcmp(s, "C311") == 0 && Math.Abs(D - 318.5) < 0.00001)
            {
                if (strcmp(f, "-1") == 0)
                {
                    min_t = 12.7;
                }
                else if (strcmp(f, "-2") == 0)
                {
                    min_t = 9;
                }
            }


            if (strcmp(s, "C312") == 0 && Math.Abs(D - 318.5) < 0.00001)
            {
                if (strcmp(f, "-1") == 0)
                {
                    min_t = 16;
                }
                else if (strcmp(f, "-2") == 0)
                {
                    min_t = 12.7;
                }
            }
            if (strcmp(s, "C361") == 0 && Math.Abs(D - 355.6) < 0.00001)
            {
                if (strcmp(f, "-1") == 0)
                {
                    min_t = 12.7;
                }
                else if (strcmp(f, "-2") == 0)
                {
                    min_t = 9;
                }
            }

            if (strcmp(s, "C362") == 0 && Math.Abs(D - 355.6) < 0.00001)
            {
                if (strcmp(f, "-1") == 0)
                {
                    min_t = 16;
                }
                else if (strcmp(f, "-2") == 0)
                {
                    min_t = 12.7;
                }
            }
            // C411 tests both diameters independently. A D that matches neither leaves min_t at 0.
            if (strcmp(s, "C411") == 0)
            {
                if (Math.Abs(D - 400.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
                if (Math.Abs(D - 406.4) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
            }

            if (strcmp(s, "C412") == 0)
            {
                if (Math.Abs(D - 400.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12;
                    }
                }
                if (Math.Abs(D - 406.4) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12.7;
                    }
                }
            }
            // C413, like C463 below, only accepts '-1'. Both of its diameters give 19.
            if (strcmp(s, "C413") == 0)
            {
                if (Math.Abs(D - 400.0) < 0.00001 && strcmp(f, "-1") == 0)
                {
                    min_t = 19;
                }
                if (Math.Abs(D - 406.4) < 0.00001 && strcmp(f, "-1") == 0)
                {
                    min_t = 19;
                }
            }
            if (strcmp(s, "C461") == 0)
            {
                if (Math.Abs(D - 450.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
                if (Math.Abs(D - 457.2) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
            }
            if (strcmp(s, "C462") == 0)
            {
                if (Math.Abs(D - 450.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12;
                    }
                }
                if (Math.Abs(D - 457.2) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12.7;
                    }
                }
            }
            if (strcmp(s, "C463") == 0)
            {
                if (Math.Abs(D - 450.0) < 0.00001 && strcmp(f, "-1") == 0)
                {
                    min_t = 19;
                }
                if (Math.Abs(D - 457.2) < 0.00001 && strcmp(f, "-1") == 0)
                {
                    min_t = 19;
                }
            }
            if (strcmp(s, "C501") == 0)
            {
                if (Math.Abs(D - 500.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
                if (Math.Abs(D - 508.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
            }
            if (strcmp(s, "C502") == 0)
            {
                if (Math.Abs(D - 500.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12;
                    }
                }
                if (Math.Abs(D - 508.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12.7;
                    }
                }
            }
            if (strcmp(s, "C503") == 0)
            {
                if (Math.Abs(D - 500.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 19;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 16;
                    }
                }
                if (Math.Abs(D - 508.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 19;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 16;
                    }
                }
            }
            if (strcmp(s, "C551") == 0)
            {
                if (Math.Abs(D - 550.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
                if (Math.Abs(D - 558.8) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 12.7;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 9;
                    }
                }
            }
            if (strcmp(s, "C552") == 0)
            {
                if (Math.Abs(D - 550.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12;
                    }
                }
                if (Math.Abs(D - 558.8) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 16;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 12.7;
                    }
                }
            }
            if (strcmp(s, "C553") == 0)
            {
                if (Math.Abs(D - 550.0) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 22;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 16;
                    }
                }
                if (Math.Abs(D - 558.8) < 0.00001)
                {
                    if (strcmp(f, "-1") == 0)
                    {
                        min_t = 22;
                    }
                    else if (strcmp(f, "-2") == 0)
                    {
                        min_t = 16;
                    }
                }
            }
            /*ミリ単位以下は切り捨てる */
            if (min_t > 0 && (Int64)(t * 100) <= (Int64)(min_t * 100))
            {
                
                    // Example: C311-2 at D = 318.5 and t = 9 compares 900 with 900 and returns
                    // true, while t = 9.5 gives 950 and returns false.
                    return (true);
            }
            
            // Also the result for an unknown code, an unmatched diameter or an unlisted suffix.
            return (false);

        }

        /*　指定規格に適合するＨ形鋼かの判定                 */
        public static bool IS_Base_Column_Size_Check_H(String name, double H, double B, double tw, double tf)
        {
            // Each listed base code, with the A and X endings sharing one entry, sets inclusive
            // ranges for H, B, tw and tf. The result is true only when all four values lie within
            // their ranges. Values are multiplied by 10 and truncated toward zero, so 299.95
            // counts as 299.9 and passes a 299–300 range, while 300.2 fails. The suffix after '-'
            // is ignored.
            String s = "", ff = "";
            double min_H = 0.0, max_H = 0.0, min_B = 0.0, max_B = 0.0, min_tw = 0.0, max_tw = 0.0, min_tf = 0.0, max_tf = 0.0;




            sub_IS_Base_Name(name, ref s, ref ff);
            // Entries with equal minimum and maximum accept one size only: H2020 requires H = 200,
            // B = 200, tw = 8 and tf = 12, down to the truncated tenth.
            if (strcmp(s, "H2020A") == 0 || strcmp(s, "H2020X") == 0)
            {
                min_H = 200;
                max_H = 200;
                min_B = 200;
                max_B = 200;
                min_tw = 8.0;
                max_tw = 8.0;
                min_tf = 12.0;
                max_tf = 12.0;
            }
            if (strcmp(s, "H2525A") == 0 || strcmp(s, "H2525X") == 0)
            {
                // H2525 accepts H 244–250, B 249–252, tw 8–11 and tf 11–14. H = 248, B = 250, tw =
                // 9 and tf = 14 pass, while tf = 14.5 gives 145 and fails.
                min_H = 244;
                max_H = 250;
                min_B = 249;
                max_B = 252;
                min_tw = 8.0;
                max_tw = 11.0;
                min_tf = 11.0;
                max_tf = 14.0;
            }
            if (strcmp(s, "H3015A") == 0 || strcmp(s, "H3015X") == 0)
            {
                min_H = 298;
                max_H = 300;
                min_B = 149;
                max_B = 150;
                min_tw = 5.5;
                max_tw = 6.5;
                min_tf = 8.0;
                max_tf = 9.0;
            }
            if (strcmp(s, "H3020A") == 0 || strcmp(s, "H3020X") == 0)
            {
                min_H = 294;
                max_H = 300;
                min_B = 200;
                max_B = 200;
                min_tw = 8.0;
                max_tw = 8.0;
                min_tf = 12.0;
                max_tf = 12.0;
            }
            if (strcmp(s, "H3030A") == 0 || strcmp(s, "H3030X") == 0)
            {
                min_H = 294;
                max_H = 300;
                min_B = 299;
                max_B = 302;
                min_tw = 9.0;
                max_tw = 12.0;
                min_tf = 12.0;
                max_tf = 15.0;
            }

            if (strcmp(s, "H3517A") == 0 || strcmp(s, "H3517X") == 0)
            {
                min_H = 346;
                max_H = 350;
                min_B = 174;
                max_B = 175;
                min_tw = 6.0;
                max_tw = 7.0;
                min_tf = 9.0;
                max_tf = 11.0;
            }
            if (strcmp(s, "H3525A") == 0 || strcmp(s, "H3525X") == 0)
            {
                min_H = 336;
                max_H = 340;
                min_B = 249;
                max_B = 250;
                min_tw = 8.0;
                max_tw = 9.0;
                min_tf = 12.0;
                max_tf = 14.0;
            }
            if (strcmp(s, "H3535A") == 0 || strcmp(s, "H3535X") == 0)
            {
                min_H = 338;
                max_H = 350;
                min_B = 348;
                max_B = 354;
                min_tw = 10.0;
                max_tw = 13.0;
                min_tf = 13.0;
                max_tf = 19.0;
            }
            if (strcmp(s, "H4020A") == 0 || strcmp(s, "H4020X") == 0)
            {
                min_H = 396;
                max_H = 400;
                min_B = 199;
                max_B = 200;
                min_tw = 7.0;
                max_tw = 8.0;
                min_tf = 11.0;
                max_tf = 13.0;
            }
            if (strcmp(s, "H4030A") == 0 || strcmp(s, "H4030X") == 0)
            {
                min_H = 386;
                max_H = 390;
                min_B = 299;
                max_B = 300;
                min_tw = 9.0;
                max_tw = 10.0;
                min_tf = 14.0;
                max_tf = 16.0;
            }
            if (strcmp(s, "H4040A") == 0 || strcmp(s, "H4040X") == 0)
            {
                min_H = 388;
                max_H = 400;
                min_B = 398;
                max_B = 405;
                min_tw = 11.0;
                max_tw = 18.0;
                min_tf = 15.0;
                max_tf = 21.0;
            }

            if (strcmp(s, "H4041A") == 0 || strcmp(s, "H4041X") == 0)
            {
                min_H = 400;
                max_H = 400;
                min_B = 408;
                max_B = 408;
                min_tw = 21.0;
                max_tw = 21.0;
                min_tf = 21.0;
                max_tf = 21.0;
            }
            // H4042A has no X entry here, matching IS_Base_seihin_check_H, so 'H4042X' never gets
            // a range.
            if (strcmp(s, "H4042A") == 0)
            {
                min_H = 406;
                max_H = 414;
                min_B = 403;
                max_B = 405;
                min_tw = 16.0;
                max_tw = 18.0;
                min_tf = 24.0;
                max_tf = 28.0;
            }

            if (strcmp(s, "H4520A") == 0 || strcmp(s, "H4520X") == 0)
            {
                min_H = 446;
                max_H = 450;
                min_B = 199;
                max_B = 200;
                min_tw = 8.0;
                max_tw = 9.0;
                min_tf = 12.0;
                max_tf = 14.0;
            }
            if (strcmp(s, "H4530A") == 0 || strcmp(s, "H4530X") == 0)
            {
                min_H = 434;
                max_H = 440;
                min_B = 299;
                max_B = 300;
                min_tw = 10.0;
                max_tw = 11.0;
                min_tf = 15.0;
                max_tf = 18.0;
            }
            if (strcmp(s, "H5020A") == 0 || strcmp(s, "H5020X") == 0)
            {
                min_H = 496;
                max_H = 500;
                min_B = 199;
                max_B = 200;
                min_tw = 9.0;
                max_tw = 10.0;
                min_tf = 14.0;
                max_tf = 16.0;
            }

            if (strcmp(s, "H5030A") == 0 || strcmp(s, "H5030X") == 0)
            {
                min_H = 482;
                max_H = 488;
                min_B = 300;
                max_B = 300;
                min_tw = 11.0;
                max_tw = 11.0;
                min_tf = 15.0;
                max_tf = 18.0;
            }
            if (strcmp(s, "H5031A") == 0 || strcmp(s, "H5031X") == 0)
            {
                min_H = 494;
                max_H = 494;
                min_B = 302;
                max_B = 302;
                min_tw = 13.0;
                max_tw = 13.0;
                min_tf = 21.0;
                max_tf = 21.0;
            }
            if (strcmp(s, "H6020A") == 0 || strcmp(s, "H6020X") == 0)
            {
                min_H = 596;
                max_H = 600;
                min_B = 199;
                max_B = 200;
                min_tw = 10.0;
                max_tw = 11.0;
                min_tf = 15.0;
                max_tf = 17.0;
            }
            if (strcmp(s, "H6030A") == 0 || strcmp(s, "H6030X") == 0)
            {
                min_H = 582;
                max_H = 588;
                min_B = 300;
                max_B = 300;
                min_tw = 12.0;
                max_tw = 12.0;
                min_tf = 17.0;
                max_tf = 20.0;
            }
            // H7030A, like H4042A, exists only with the A ending.
            if (strcmp(s, "H7030A") == 0)
            {
                min_H = 692;
                max_H = 700;
                min_B = 300;
                max_B = 300;
                min_tw = 13.0;
                max_tw = 13.0;
                min_tf = 20.0;
                max_tf = 24.0;
            }

            /*ミリ単位で比較する */
            if ((Int64)(min_H * 10) <= (Int64)(H * 10) && (Int64)(H * 10) <= (Int64)(max_H * 10)
                 && (Int64)(min_B * 10) <= (Int64)(B * 10) && (Int64)(B * 10) <= (Int64)(max_B * 10)
                 && (Int64)(min_tw * 10) <= (Int64)(tw * 10) && (Int64)(tw * 10) <= (Int64)(max_tw * 10)
                 && (Int64)(min_tf * 10) <= (Int64)(tf * 10) && (Int64)(tf * 10) <= (Int64)(max_tf * 10))
            {
                // An unmatched base code leaves all eight limits at 0. It then passes only if
                // every dimension truncates to 0 in tenths, that is, lies strictly between −0.1
                // and 0.1.
                return (true);
            }
            // Returned when any one of the four values falls outside its range.
            return (false);

        }

        /*　終局引張力の計算（長期）                    */
        public static double IS_Base_SC_Qfy(double N, double Ny, double Ty)
        {
            // Returns a value for axial force N in two linear pieces. It gives 0.4·N for N in (Ny
            // − Ty, Ny], and min(0.4·(N + Ty), 0.4·(Ny − Ty)) for N in (−Ty, Ny − Ty]. Outside
            // both it gives 0. Example with Ny = 1000 and Ty = 300: N = 800 gives 320, N = 500
            // gives 280, N = −100 gives 80, and N = −300 or 1200 gives 0.
            double Q = 0.0;



            // The two pieces meet at N = Ny − Ty, where both give 0.4·(Ny − Ty): 280 in the
            // example. Each range includes its upper end and excludes its lower end.
            if (Ny >= N && N > Ny - Ty)
            { Q = 0.4 * N; }
            else if (Ny - Ty >= N && N > -Ty)
            { Q = Math.Min(0.4 * (N + Ty), 0.4 * (Ny - Ty)); }


            // Q stays 0 when N is above Ny, at or below −Ty, or when Ty makes both ranges empty.
            return (Q);
        }
        /*　終局引張力の計算（短期）                    */
        public static double IS_Base_SC_Qfu(double N, double Nu, double Tu)
        {
            // Uses the same two-piece shape as IS_Base_SC_Qfy with factor 0.5. Example with Nu =
            // 1000 and Tu = 300: N = 800 gives 400, N = 500 gives min(400, 350) = 350, and N at or
            // below −300 gives 0.
            double Q = 0.0;



            // The bounds follow the same inclusive-top, exclusive-bottom rule, so N = Nu − Tu
            // takes the second piece, which gives the same value there.
            if (Nu >= N && N > Nu - Tu)
            { Q = 0.5 * N; }
            else if (Nu - Tu >= N && N > -Tu)
            { Q = Math.Min(0.5 * (N + Tu), 0.5 * (Nu - Tu)); }


            return (Q);
        }



        /*　長期軸力上限値判定　角形鋼管部材用         */
        public static double IS_Base_Qf_Nu(String name, long load_case, double Fc)
        {
            // Looks up a value by base code and load_case. Cases 1 and 2 read the table, case 0
            // returns half the case 1 value through one recursive call, and any other case or an
            // unknown code returns 0. Neither the suffix nor Fc changes the result: 'S302-1' and
            // 'S302-3' both give 3500 for case 1 and 1750 for case 0.
            double Qf_Nu = 0.0;

            String F_flg = "";
            String s = "";
            sub_IS_Base_Name(name, ref s, ref F_flg);
            // Case 0 is resolved before the table, so the table needs only cases 1 and 2. The
            // recursive call passes 1, so it recurses only once.
            if (load_case == 0)
            {
                return (IS_Base_Qf_Nu(name, 1, Fc) / 2.0);
            }
            // Every block is tested in turn without an early return, but the codes are distinct,
            // so at most one assigns Qf_Nu. In each entry the case 2 value is larger than the case
            // 1 value.
            if (strcmp(s, "S15") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1177.0;
                        break;

                    case 2:
                        Qf_Nu = 1501.0;
                        break;

                }
            }


            if (strcmp(s, "S151") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1345.0;
                        break;

                    case 2:
                        Qf_Nu = 1715.0;
                        break;

                }
            }



            if (strcmp(s, "S17") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1434.0;
                        break;

                    case 2:
                        Qf_Nu = 1828.0;
                        break;

                }
            }


            if (strcmp(s, "S171") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1618.0;
                        break;

                    case 2:
                        Qf_Nu = 2063.0;
                        break;

                }
            }

            if (strcmp(s, "S200") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1715.0;
                        break;

                    case 2:
                        Qf_Nu = 2187.0;
                        break;

                }
            }



            if (strcmp(s, "S201") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1814.0;
                        break;

                    case 2:
                        Qf_Nu = 2313.0;
                        break;

                }
            }

            if (strcmp(s, "S250") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2240.0;
                        break;

                    case 2:
                        Qf_Nu = 2856.0;
                        break;

                }
            }

            if (strcmp(s, "S251") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2470.0;
                        break;

                    case 2:
                        Qf_Nu = 3149.0;
                        break;

                }
            }

            if (strcmp(s, "S252") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2589.0;
                        break;

                    case 2:
                        Qf_Nu = 3300.0;
                        break;

                }
            }
            if (strcmp(s, "S253") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2962.0;
                        break;

                    case 2:
                        Qf_Nu = 3777.0;
                        break;

                }
            }
            // S301 repeats S253's pair 2962 and 3777, and T253 below has it too. Equal values
            // across codes are expected in these tables.
            if (strcmp(s, "S301") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2962.0;
                        break;

                    case 2:
                        Qf_Nu = 3777.0;
                        break;

                }
            }

            if (strcmp(s, "S302") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3500.0;
                        break;

                    case 2:
                        Qf_Nu = 4463.0;
                        break;

                }
            }

            if (strcmp(s, "S303") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3641.0;
                        break;

                    case 2:
                        Qf_Nu = 4643.0;
                        break;

                }
            }

            if (strcmp(s, "S304") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4235.0;
                        break;

                    case 2:
                        Qf_Nu = 5400.0;
                        break;

                }
            }

            if (strcmp(s, "S351") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4390.0;
                        break;

                    case 2:
                        Qf_Nu = 5598.0;
                        break;

                }
            }

            if (strcmp(s, "S352") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382.0;
                        break;

                    case 2:
                        Qf_Nu = 6862.0;
                        break;

                }
            }

            // S353 repeats S352's pair 5382 and 6862, as do T352 and C463 further down.
            if (strcmp(s, "S353") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382.0;
                        break;

                    case 2:
                        Qf_Nu = 6862.0;
                        break;

                }
            }

            if (strcmp(s, "S354") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5734.0;
                        break;

                    case 2:
                        Qf_Nu = 7311.0;
                        break;

                }
            }

            if (strcmp(s, "S401") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5209.0;
                        break;

                    case 2:
                        Qf_Nu = 6642.0;
                        break;

                }
            }

            if (strcmp(s, "S402") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5915.0;
                        break;

                    case 2:
                        Qf_Nu = 7542.0;
                        break;

                }
            }

            if (strcmp(s, "S403") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7057.0;
                        break;

                    case 2:
                        Qf_Nu = 8998.0;
                        break;

                }
            }

            if (strcmp(s, "S404") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7666.0;
                        break;

                    case 2:
                        Qf_Nu = 9775.0;
                        break;

                }
            }

            if (strcmp(s, "S451") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6860.0;
                        break;

                    case 2:
                        Qf_Nu = 8747.0;
                        break;

                }
            }

            if (strcmp(s, "S452") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7461.0;
                        break;

                    case 2:
                        Qf_Nu = 9512.0;
                        break;

                }
            }

            if (strcmp(s, "S453") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8960.0;
                        break;

                    case 2:
                        Qf_Nu = 11424.0;
                        break;

                }
            }

            if (strcmp(s, "S454") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 9878.0;
                        break;

                    case 2:
                        Qf_Nu = 12595.0;
                        break;

                }
            }

            if (strcmp(s, "S501") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7875.0;
                        break;

                    case 2:
                        Qf_Nu = 10041.0;
                        break;

                }
            }

            if (strcmp(s, "S502") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8518.0;
                        break;

                    case 2:
                        Qf_Nu = 10860.0;
                        break;

                }
            }

            if (strcmp(s, "S503") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 10115.0;
                        break;

                    case 2:
                        Qf_Nu = 12897.0;
                        break;

                }
            }

            if (strcmp(s, "S504") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 11340.0;
                        break;

                    case 2:
                        Qf_Nu = 14459.0;
                        break;

                }
            }

            if (strcmp(s, "S551") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8960.0;
                        break;

                    case 2:
                        Qf_Nu = 11424.0;
                        break;

                }
            }

            if (strcmp(s, "S552") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 9878.0;
                        break;

                    case 2:
                        Qf_Nu = 12595.0;
                        break;

                }
            }

            if (strcmp(s, "S553") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 12635.0;
                        break;

                    case 2:
                        Qf_Nu = 16110.0;
                        break;
                }
            }

            if (strcmp(s, "S554") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 14853.0;
                        break;

                    case 2:
                        Qf_Nu = 18937.0;
                        break;
                }
            }

            if (strcmp(s, "T253") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2962.0;
                        break;

                    case 2:
                        Qf_Nu = 3777.0;
                        break;

                }
            }



            if (strcmp(s, "T302") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3786.0;
                        break;

                    case 2:
                        Qf_Nu = 4827.0;
                        break;

                }
            }



            if (strcmp(s, "T303") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3641.0;
                        break;

                    case 2:
                        Qf_Nu = 4643.0;
                        break;
                }
            }

            if (strcmp(s, "T304") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4235.0;
                        break;

                    case 2:
                        Qf_Nu = 5400.0;
                        break;
                }
            }

            if (strcmp(s, "T351") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5040.0;
                        break;

                    case 2:
                        Qf_Nu = 6426.0;
                        break;
                }
            }

            if (strcmp(s, "T352") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382.0;
                        break;

                    case 2:
                        Qf_Nu = 6862.0;
                        break;
                }
            }

            if (strcmp(s, "T401") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5209.0;
                        break;

                    case 2:
                        Qf_Nu = 6642.0;
                        break;

                }
            }

            if (strcmp(s, "T451") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6860.0;
                        break;

                    case 2:
                        Qf_Nu = 8747.0;
                        break;

                }
            }
            // The circular C codes follow. They are read from the same local Qf_Nu as the square
            // codes, and unmatched cases leave it at 0.
            if (strcmp(s, "C19") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1098.0;
                        break;

                    case 2:
                        Qf_Nu = 1399.0;
                        break;

                }
            }

            if (strcmp(s, "C21") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1434.0;
                        break;

                    case 2:
                        Qf_Nu = 1828.0;
                        break;

                }
            }

            if (strcmp(s, "C261") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2353.0;
                        break;

                    case 2:
                        Qf_Nu = 3001.0;
                        break;

                }
            }

            if (strcmp(s, "C262") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2353.0;
                        break;

                    case 2:
                        Qf_Nu = 3001.0;
                        break;

                }
            }

            if (strcmp(s, "C311") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2710.0;
                        break;

                    case 2:
                        Qf_Nu = 3456.0;
                        break;

                }
            }

            if (strcmp(s, "C312") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3093.0;
                        break;

                    case 2:
                        Qf_Nu = 3943.0;
                        break;

                }
            }

            if (strcmp(s, "C361") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3226.0;
                        break;

                    case 2:
                        Qf_Nu = 4113.0;
                        break;

                }
            }

            // C362 is one of the two codes that also change Ct in IS_Base_SC_fMy_SI when passed as
            // bpcode. This table does not treat it any differently.
            if (strcmp(s, "C362") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3515.0;
                        break;

                    case 2:
                        Qf_Nu = 4827.0;
                        break;

                }
            }

            if (strcmp(s, "C411") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3933.0;
                        break;

                    case 2:
                        Qf_Nu = 5014.0;
                        break;

                }
            }

            if (strcmp(s, "C412") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4390.0;
                        break;

                    case 2:
                        Qf_Nu = 5598.0;
                        break;

                }
            }

            if (strcmp(s, "C413") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4710.0;
                        break;

                    case 2:
                        Qf_Nu = 6005.0;
                        break;

                }
            }

            if (strcmp(s, "C461") == 0)
            {

                switch (load_case)
                {

                    case 1:
                        Qf_Nu = 4710.0;
                        break;

                    case 2:
                        Qf_Nu = 6005.0;
                        break;
                }
            }

            if (strcmp(s, "C462") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5325.0;
                        break;

                    case 2:
                        Qf_Nu = 7311.0;
                        break;

                }
            }

            if (strcmp(s, "C463") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5382.0;
                        break;

                    case 2:
                        Qf_Nu = 6862.0;
                        break;

                }
            }

            if (strcmp(s, "C501") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5209.0;
                        break;

                    case 2:
                        Qf_Nu = 6642.0;
                        break;

                }
            }

            if (strcmp(s, "C502") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5734.0;
                        break;

                    case 2:
                        Qf_Nu = 7311.0;
                        break;

                }
            }

            if (strcmp(s, "C503") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8301.0;
                        break;

                    case 2:
                        Qf_Nu = 10583.0;
                        break;

                }
            }

            if (strcmp(s, "C551") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6860.0;
                        break;

                    case 2:
                        Qf_Nu = 8747.0;
                        break;

                }
            }

            if (strcmp(s, "C552") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7461.0;
                        break;

                    case 2:
                        Qf_Nu = 9512.0;
                        break;

                }
            }

            if (strcmp(s, "C553") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 10354.0;
                        break;

                    case 2:
                        Qf_Nu = 13202.0;
                        break;

                }
            }


            // The H codes with A ending start here. Their values apply to any suffix, since the
            // lookup uses only the base code.
            if (strcmp(s, "H2020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 1702.0;
                        break;

                    case 2:
                        Qf_Nu = 2171.0;
                        break;

                }
            }



            if (strcmp(s, "H2525A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2705.0;
                        break;

                    case 2:
                        Qf_Nu = 3449.0;
                        break;

                }
            }



            if (strcmp(s, "H3015A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2016.0;
                        break;

                    case 2:
                        Qf_Nu = 2570.0;
                        break;

                }
            }



            if (strcmp(s, "H3020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2450.0;
                        break;

                    case 2:
                        Qf_Nu = 3124.0;
                        break;

                }
            }



            if (strcmp(s, "H3030A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3784.0;
                        break;

                    case 2:
                        Qf_Nu = 4825.0;
                        break;
                }
            }



            if (strcmp(s, "H3517A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2597.0;
                        break;

                    case 2:
                        Qf_Nu = 3311.0;
                        break;

                }
            }



            if (strcmp(s, "H3525A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3591.0;
                        break;

                    case 2:
                        Qf_Nu = 4579.0;
                        break;

                }
            }



            if (strcmp(s, "H3535A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4939.0;
                        break;

                    case 2:
                        Qf_Nu = 6297.0;
                        break;

                }
            }



            if (strcmp(s, "H4020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3501.0;
                        break;

                    case 2:
                        Qf_Nu = 4464.0;
                        break;

                }
            }



            if (strcmp(s, "H4030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5005.0;
                        break;

                    case 2:
                        Qf_Nu = 6381.0;
                        break;

                }
            }



            if (strcmp(s, "H4040A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6378.0;
                        break;

                    case 2:
                        Qf_Nu = 8132.0;
                        break;

                }
            }



            // H4041A has the same pair, 6283 and 8011, as H4040X below.
            if (strcmp(s, "H4041A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6283.0;
                        break;

                    case 2:
                        Qf_Nu = 8011.0;
                        break;

                }
            }

            if (strcmp(s, "H4042A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6664.0;
                        break;

                    case 2:
                        Qf_Nu = 8497.0;
                        break;

                }
            }



            if (strcmp(s, "H4520A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3618.0;
                        break;

                    case 2:
                        Qf_Nu = 4612.0;
                        break;

                }
            }



            if (strcmp(s, "H4530A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5666.0;
                        break;

                    case 2:
                        Qf_Nu = 7224.0;
                        break;

                }
            }



            if (strcmp(s, "H5020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4662.0;
                        break;

                    case 2:
                        Qf_Nu = 5944.0;
                        break;

                }
            }



            if (strcmp(s, "H5030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6090.0;
                        break;

                    case 2:
                        Qf_Nu = 7765.0;
                        break;

                }
            }



            if (strcmp(s, "H5031A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5929.0;
                        break;

                    case 2:
                        Qf_Nu = 7559.0;
                        break;

                }
            }



            if (strcmp(s, "H6020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5659.0;
                        break;

                    case 2:
                        Qf_Nu = 7215.0;
                        break;

                }
            }



            if (strcmp(s, "H6030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 7344.0;
                        break;

                    case 2:
                        Qf_Nu = 9364.0;
                        break;

                }
            }

            if (strcmp(s, "H7030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 8593.0;
                        break;

                    case 2:
                        Qf_Nu = 10956.0;
                        break;

                }
            }




            // The X-ending codes have separate entries from their A counterparts, and there are
            // none for H4042X or H7030X.
            if (strcmp(s, "H2020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2124.0;
                        break;
                    case 2:
                        Qf_Nu = 2708.0;
                        break;
                }
            }



            if (strcmp(s, "H2525X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3430.0;
                        break;
                    case 2:
                        Qf_Nu = 4373.0;
                        break;
                }
            }

            if (strcmp(s, "H3015X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2264.0;
                        break;
                    case 2:
                        Qf_Nu = 2886.0;
                        break;
                }
            }



            if (strcmp(s, "H3020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 2590.0;
                        break;
                    case 2:
                        Qf_Nu = 3302.0;
                        break;
                }
            }

            if (strcmp(s, "H3030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3998.0;
                        break;

                    case 2:
                        Qf_Nu = 5098.0;
                        break;
                }
            }



            if (strcmp(s, "H3517X") == 0)
            {

                switch (load_case)
                {

                    case 1:
                        Qf_Nu = 2541.0;
                        break;
                    case 2:
                        Qf_Nu = 3240.0;
                        break;
                }
            }


            if (strcmp(s, "H3525X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4200.0;
                        break;

                    case 2:
                        Qf_Nu = 5355.0;
                        break;
                }
            }



            if (strcmp(s, "H3535X") == 0)
            {

                switch (load_case)
                {

                    case 1:
                        Qf_Nu = 5034.0;
                        break;
                    case 2:
                        Qf_Nu = 6419.0;
                        break;
                }
            }



            if (strcmp(s, "H4020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 4057.0;
                        break;
                    case 2:
                        Qf_Nu = 5173.0;
                        break;
                }
            }



            if (strcmp(s, "H4030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5729.0;
                        break;
                    case 2:
                        Qf_Nu = 7304.0;
                        break;

                }
            }

            // H4040X repeats H4041A's pair above.
            if (strcmp(s, "H4040X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6283.0;
                        break;
                    case 2:
                        Qf_Nu = 8011.0;
                        break;
                }
            }

            if (strcmp(s, "H4041X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6958.0;
                        break;
                    case 2:
                        Qf_Nu = 8871.0;
                        break;
                }
            }



            if (strcmp(s, "H4520X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 3713.0;
                        break;
                    case 2:
                        Qf_Nu = 4734.0;
                        break;
                }
            }



            if (strcmp(s, "H4530X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5964.0;
                        break;

                    case 2:
                        Qf_Nu = 7604.0;
                        break;
                }
            }



            if (strcmp(s, "H5020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5107.0;
                        break;

                    case 2:
                        Qf_Nu = 6512.0;
                        break;
                }
            }



            if (strcmp(s, "H5030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6405.0;
                        break;
                    case 2:
                        Qf_Nu = 8166.0;
                        break;
                }
            }



            if (strcmp(s, "H5031X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6252.0;
                        break;

                    case 2:
                        Qf_Nu = 7972.0;
                        break;
                }
            }



            if (strcmp(s, "H6020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 5779.0;
                        break;

                    
                    case 2:
                        Qf_Nu = 7368.0;
                        break;

                }
            }



            if (strcmp(s, "H6030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        Qf_Nu = 6983.0;
                        break;

                    case 2:
                        Qf_Nu = 8904.0;
                        break;
                }
            }

            // This is 0 for an unknown code or a load_case other than 0, 1 or 2, and for case 0
            // when case 1 has no entry.
            return (Qf_Nu);
        }

        /*　長期引張力上限値判定　角形鋼管部材用         */
        public static double IS_Base_Qf_Tu(String name, long load_case, long direction)
        {

            // Has the same lookup shape as IS_Base_Qf_Nu, but returns from each case at once. Case
            // 0 gives the case 1 value divided by 1.5: S302 gives 1168/1.5 ≈ 778.7. S, T and C
            // codes ignore direction. H codes return only for direction 1 or 2; any other
            // direction breaks out of the switch and ends at return 0.
            String F_flg = "";
            String s = "";
            // Case 0 is handled before the name is split. The recursive call passes 1, so it
            // recurses at most once, and a code without a case 1 value gives 0 here too.
            if (load_case == 0)
            {
                return (IS_Base_Qf_Tu(name, 1, direction) / 1.5);
            }
            // The split is only used for the base code. F_flg is not consulted anywhere below.
            sub_IS_Base_Name(name, ref s, ref F_flg);
            // Each hit returns straight away, so the later blocks are skipped. A load_case other
            // than 1 or 2 falls out of the switch and keeps testing codes.
            if (strcmp(s, "S15") == 0)
            {
                switch (load_case)
                {

                    case 1:
                        return (273);

                    case 2:
                        return (381);

                }
            }



            if (strcmp(s, "S151") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return (448);

                    case 2:
                        return (605);

                }
            }



            if (strcmp(s, "S17") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return (326);

                    case 2:
                        return (463);

                }
            }


            if (strcmp(s, "S171") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return (472);

                    case 2:
                        return (678);

                }
            }

            if (strcmp(s, "S200") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return (554);

                    case 2:
                        return (792);

                }
            }


            if (strcmp(s, "S201") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return (701);

                    case 2:
                        return (876);

                }
            }

            if (strcmp(s, "S250") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return (506);

                    case 2:
                        return (724);

                }
            }

            if (strcmp(s, "S251") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (660);

                    case 2:
                        return (876);

                }
            }

            if (strcmp(s, "S252") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (836);

                    case 2:
                        return (1192);

                }
            }

            // S253 and T253 share the pair 1099 and 1685, as S303 and T303 share 1354 and 2317,
            // and S304 and T304 share 1470 and 2319.
            if (strcmp(s, "S253") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1099);

                    case 2:
                        return (1685);

                }
            }

            if (strcmp(s, "S301") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (971);

                    case 2:
                        return (1203);

                }
            }

            if (strcmp(s, "S302") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1168);

                    case 2:
                        return (1694);

                }
            }

            if (strcmp(s, "S303") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1354);

                    case 2:
                        return (2317);

                }
            }


            if (strcmp(s, "S304") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1470);

                    case 2:
                        return (2319);

                }
            }



            if (strcmp(s, "S351") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1360);

                    case 2:
                        return (2309);

                }
            }


            if (strcmp(s, "S352") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1616);

                    case 2:
                        return (2328);

                }
            }


            if (strcmp(s, "S353") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1768);

                    case 2:
                        return (2939);

                }
            }



            if (strcmp(s, "S354") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1914);

                    case 2:
                        return (3051);

                }
            }


            if (strcmp(s, "S401") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1644);

                    case 2:
                        return (2334);

                }
            }

            if (strcmp(s, "S402") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2008);

                    case 2:
                        return (2947);

                }
            }


            if (strcmp(s, "S403") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2006);

                    case 2:
                        return (3018);

                }
            }


            if (strcmp(s, "S404") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2152);

                    case 2:
                        return (3073);

                }
            }


            if (strcmp(s, "S451") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1684);

                    case 2:
                        return (2361);

                }
            }


            if (strcmp(s, "S452") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2103);

                    case 2:
                        return (3073);

                }
            }


            if (strcmp(s, "S453") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2220);

                    case 2:
                        return (3105);

                }
            }


            if (strcmp(s, "S454") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2246);

                    case 2:
                        return (3254);

                }
            }


            if (strcmp(s, "S501") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2202);

                    case 2:
                        return (2717);

                }
            }


            if (strcmp(s, "S502") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2388);

                    case 2:
                        return (3506);

                }
            }


            if (strcmp(s, "S503") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2525);

                    case 2:
                        return (3691);

                }
            }


            if (strcmp(s, "S504") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2826);

                    case 2:
                        return (3878);

                }
            }


            if (strcmp(s, "S551") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2231);

                    case 2:
                        return (3083);

                }
            }


            if (strcmp(s, "S552") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2889);

                    case 2:
                        return (3876);

                }
            }


            if (strcmp(s, "S553") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2921);

                    case 2:
                        return (3883);

                }
            }


            if (strcmp(s, "S554") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2951);

                    case 2:
                        return (3890);

                }
            }


            if (strcmp(s, "T253") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1099);

                    case 2:
                        return (1685);

                }
            }

            if (strcmp(s, "T302") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1036);

                    case 2:
                        return (1697);

                }
            }

            if (strcmp(s, "T303") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1354);

                    case 2:
                        return (2317);

                }
            }


            if (strcmp(s, "T304") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1470);

                    case 2:
                        return (2319);

                }
            }


            if (strcmp(s, "T351") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1170);

                    case 2:
                        return (2326);

                }
            }


            if (strcmp(s, "T352") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1616);

                    case 2:
                        return (2328);

                }
            }

            if (strcmp(s, "T401") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1644);

                    case 2:
                        return (2334);

                }
            }


            if (strcmp(s, "T451") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1684);

                    case 2:
                        return (2361);

                }
            }


            // The C codes start here. They too ignore direction and the suffix.
            if (strcmp(s, "C19") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (323);

                    case 2:
                        return (458);

                }
            }


            if (strcmp(s, "C21") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (583);

                    case 2:
                        return (830);

                }
            }


            if (strcmp(s, "C261") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (606);

                    case 2:
                        return (868);

                }
            }


            if (strcmp(s, "C262") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (832);

                    case 2:
                        return (1182);

                }
            }


            if (strcmp(s, "C311") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (906);

                    case 2:
                        return (1203);

                }
            }


            if (strcmp(s, "C312") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1138);

                    case 2:
                        return (1687);

                }
            }


            if (strcmp(s, "C361") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1161);

                    case 2:
                        return (1668);

                }
            }


            if (strcmp(s, "C362") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1282);

                    case 2:
                        return (1769);

                }
            }


            if (strcmp(s, "C411") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1192);

                    case 2:
                        return (1699);

                }
            }


            if (strcmp(s, "C412") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1592);

                    case 2:
                        return (2306);

                }
            }


            if (strcmp(s, "C413") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1702);

                    case 2:
                        return (2426);

                }
            }


            if (strcmp(s, "C461") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1432);

                    case 2:
                        return (1991);

                }
            }


            if (strcmp(s, "C462") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1631);

                    case 2:
                        return (2331);

                }
            }


            if (strcmp(s, "C463") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2062);

                    case 2:
                        return (2944);

                }
            }


            if (strcmp(s, "C501") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1644);

                    case 2:
                        return (2334);

                }
            }


            if (strcmp(s, "C502") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2104);

                    case 2:
                        return (2994);

                }
            }


            if (strcmp(s, "C503") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2160);

                    case 2:
                        return (3071);

                }
            }


            if (strcmp(s, "C551") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (1639);

                    case 2:
                        return (2333);

                }
            }

            if (strcmp(s, "C552") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        return (2161);

                    case 2:
                        return (3068);

                }
            }


            if (strcmp(s, "C553") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        return (2189);

                    case 2:
                        return (3074);

                }
            }


            // From here each H case checks direction. For many codes both directions return the
            // same number; for others, such as H4040A, direction 2 is smaller.
            if (strcmp(s, "H2020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        // A direction other than 1 or 2 hits break and leaves the switch. No later
                        // block matches this code, so the method ends at return 0.
                        if (direction == 1) { return (380); }
                        else if (direction == 2) { return (380); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (563); }
                        else if (direction == 2) { return (563); }
                        else { break; }
                }
            }


            if (strcmp(s, "H2525A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (561); }
                        else if (direction == 2) { return (561); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (823); }
                        else if (direction == 2) { return (823); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3015A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (286); }
                        else if (direction == 2) { return (286); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (421); }
                        else if (direction == 2) { return (421); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (446); }
                        else if (direction == 2) { return (446); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (648); }
                        else if (direction == 2) { return (648); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (760); }
                        else if (direction == 2) { return (760); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1093); }
                        else if (direction == 2) { return (1093); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3517A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (419); }
                        else if (direction == 2) { return (419); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (605); }
                        else if (direction == 2) { return (605); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3525A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (641); }
                        else if (direction == 2) { return (641); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (931); }
                        else if (direction == 2) { return (931); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3535A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1076); }
                        else if (direction == 2) { return (1076); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1581); }
                        else if (direction == 2) { return (1581); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (539); }
                        else if (direction == 2) { return (539); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (792); }
                        else if (direction == 2) { return (792); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (856); }
                        else if (direction == 2) { return (856); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1244); }
                        else if (direction == 2) { return (1244); }
                        else { break; }
                }
            }


            // For H4040A, direction 2 is two thirds of direction 1 in case 1, 972 against 1458,
            // and 1423 against 2134 in case 2.
            if (strcmp(s, "H4040A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1458); }
                        else if (direction == 2) { return (972); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2134); }
                        else if (direction == 2) { return (1423); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4041A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1575); }
                        else if (direction == 2) { return (1050); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2372); }
                        else if (direction == 2) { return (1581); }
                        else { break; }
                }
            }


            // H4042A's direction 2 value is half of direction 1 in case 1, 985 against 1970.
            if (strcmp(s, "H4042A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1970); }
                        else if (direction == 2) { return (985); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2997); }
                        else if (direction == 2) { return (1499); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4520A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (612); }
                        else if (direction == 2) { return (612); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (910); }
                        else if (direction == 2) { return (910); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4530A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (998); }
                        else if (direction == 2) { return (998); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1471); }
                        else if (direction == 2) { return (1471); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (700); }
                        else if (direction == 2) { return (700); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1056); }
                        else if (direction == 2) { return (1056); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1063); }
                        else if (direction == 2) { return (1063); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1567); }
                        else if (direction == 2) { return (1567); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5031A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1245); }
                        else if (direction == 2) { return (830); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1835); }
                        else if (direction == 2) { return (1224); }
                        else { break; }
                }
            }


            if (strcmp(s, "H6020A") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (804); }
                        else if (direction == 2) { return (804); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1224); }
                        else if (direction == 2) { return (1224); }
                        else { break; }
                }
            }


            if (strcmp(s, "H6030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1264); }
                        else if (direction == 2) { return (843); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1877); }
                        else if (direction == 2) { return (1251); }
                        else { break; }
                }
            }


            if (strcmp(s, "H7030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1595); }
                        else if (direction == 2) { return (1063); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2372); }
                        else if (direction == 2) { return (1581); }
                        else { break; }
                }
            }


            // The X-ending codes follow with their own values. H4040X, H4041X, H5031X and H6030X
            // give roughly half for direction 2.
            if (strcmp(s, "H2020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (491); }
                        else if (direction == 2) { return (491); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (663); }
                        else if (direction == 2) { return (663); }
                        else { break; }
                }
            }


            if (strcmp(s, "H2525X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (730); }
                        else if (direction == 2) { return (730); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (973); }
                        else if (direction == 2) { return (973); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3015X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (388); }
                        else if (direction == 2) { return (388); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (532); }
                        else if (direction == 2) { return (532); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (635); }
                        else if (direction == 2) { return (635); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (853); }
                        else if (direction == 2) { return (853); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1037); }
                        else if (direction == 2) { return (1037); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1361); }
                        else if (direction == 2) { return (1361); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3517X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (575); }
                        else if (direction == 2) { return (575); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (777); }
                        else if (direction == 2) { return (777); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3525X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (848); }
                        else if (direction == 2) { return (848); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1141); }
                        else if (direction == 2) { return (1141); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3535X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1614); }
                        else if (direction == 2) { return (1076); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2165); }
                        else if (direction == 2) { return (1444); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (735); }
                        else if (direction == 2) { return (735); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (994); }
                        else if (direction == 2) { return (994); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1232); }
                        else if (direction == 2) { return (1232); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1581); }
                        else if (direction == 2) { return (1581); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4040X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (2204); }
                        else if (direction == 2) { return (1102); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2942); }
                        else if (direction == 2) { return (1471); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4041X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (2245); }
                        else if (direction == 2) { return (1123); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (3135); }
                        else if (direction == 2) { return (1567); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4520X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (878); }
                        else if (direction == 2) { return (878); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1203); }
                        else if (direction == 2) { return (1203); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4530X") == 0)
            {
                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1439); }
                        else if (direction == 2) { return (959); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1938); }
                        else if (direction == 2) { return (1292); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (971); }
                        else if (direction == 2) { return (971); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1347); }
                        else if (direction == 2) { return (1347); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5030X") == 0)
            {

                switch (load_case)
                {

                    case 1:
                        if (direction == 1) { return (1536); }
                        else if (direction == 2) { return (1024); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2062); }
                        else if (direction == 2) { return (1375); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5031X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1797); }
                        else if (direction == 2) { return (898); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2447); }
                        else if (direction == 2) { return (1224); }
                        else { break; }
                }
            }


            if (strcmp(s, "H6020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1147); }
                        else if (direction == 2) { return (765); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (1609); }
                        else if (direction == 2) { return (1072); }
                        else { break; }
                }
            }


            if (strcmp(s, "H6030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (1851); }
                        else if (direction == 2) { return (926); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (2502); }
                        else if (direction == 2) { return (1251); }
                        else { break; }
                }
            }

            // Reached for unknown codes, load cases other than 0, 1 or 2, and H codes with an
            // unlisted direction.
            return (0);
        }



        /// <summary>
        /// Gives the negated IS_Base_Qf_Tu value for names that IS_Base_seihin_check_H accepts, and
        /// 0 for all others. Square and circular codes therefore get 0 here. Example: 'H4040A' with
        /// case 1 and direction 2 gives −972, and case 0 gives −972/1.5 = −648.
        /// </summary>
        public static double IS_Base_lower_limit_N_H(String name, long load_case, long direction)
        {
            // The check ignores the suffix, so 'H4040A-1' and 'H4040A' give the same limit.
            if (IS_Base_seihin_check_H(name))
            {
                return (-1.0 * IS_Base_Qf_Tu(name, load_case, direction));
            }

            // Also reached for any non-H name. An H name with an unlisted direction instead gets
            // −0.0 from above, which compares equal to 0.
            return (0);

        }

        /// <summary>
        /// Tables values for H codes only, chosen by load_case 1 or 2 and direction 1 or 2. Unlike
        /// IS_Base_Qf_Tu it has no case 0 rule, so case 0, other directions, non-H codes and
        /// unknown names all return 0. The suffix is ignored.
        /// </summary>
        public static double IS_Base_BOP_H(String name, long load_case, long direction)
        {
            String F_flg = "";
            String s = "";
            // The split only serves the base-code comparisons. F_flg is not read.
            sub_IS_Base_Name(name, ref s, ref F_flg);
            if (strcmp(s, "H2020A") == 0)
            {


                // Direction 2 is usually the smaller value. Here in H2020A it is larger, 104
                // against 86.
                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (86); }
                        else if (direction == 2) { return (104); }
                        else { break; }

                    // In case 2, H2020A keeps direction 2 larger: 139 against 115.
                    case 2:
                        if (direction == 1) { return (115); }
                        else if (direction == 2) { return (139); }
                        else { break; }
                }
            }


            if (strcmp(s, "H2525A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (158); }
                        else if (direction == 2) { return (137); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (210); }
                        else if (direction == 2) { return (182); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3015A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (122); }
                        else if (direction == 2) { return (122); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (162); }
                        else if (direction == 2) { return (163); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (152); }
                        else if (direction == 2) { return (135); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (203); }
                        else if (direction == 2) { return (180); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (245); }
                        else if (direction == 2) { return (188); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (327); }
                        else if (direction == 2) { return (250); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3517A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (147); }
                        else if (direction == 2) { return (137); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (196); }
                        else if (direction == 2) { return (183); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3525A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (216); }
                        else if (direction == 2) { return (159); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (288); }
                        else if (direction == 2) { return (211); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3535A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (319); }
                        else if (direction == 2) { return (250); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (426); }
                        else if (direction == 2) { return (334); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (206); }
                        else if (direction == 2) { return (159); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (274); }
                        else if (direction == 2) { return (212); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (330); }
                        else if (direction == 2) { return (254); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (440); }
                        else if (direction == 2) { return (339); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4040A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (432); }
                        else if (direction == 2) { return (313); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (576); }
                        else if (direction == 2) { return (418); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4041A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (426); }
                        else if (direction == 2) { return (313); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (568); }
                        else if (direction == 2) { return (417); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4042A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (459); }
                        else if (direction == 2) { return (355); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (612); }
                        else if (direction == 2) { return (473); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4520A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (189); }
                        else if (direction == 2) { return (166); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (252); }
                        else if (direction == 2) { return (222); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4530A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (359); }
                        else if (direction == 2) { return (271); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (479); }
                        else if (direction == 2) { return (361); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (239); }
                        else if (direction == 2) { return (186); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (319); }
                        else if (direction == 2) { return (247); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (365); }
                        else if (direction == 2) { return (281); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (487); }
                        else if (direction == 2) { return (375); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5031A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (363); }
                        else if (direction == 2) { return (283); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (484); }
                        else if (direction == 2) { return (378); }
                        else { break; }
                }
            }


            if (strcmp(s, "H6020A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (331); }
                        else if (direction == 2) { return (293); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (442); }
                        else if (direction == 2) { return (390); }
                        else { break; }
                }
            }


            if (strcmp(s, "H6030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (485); }
                        else if (direction == 2) { return (356); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (647); }
                        else if (direction == 2) { return (475); }
                        else { break; }
                }
            }


            if (strcmp(s, "H7030A") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (574); }
                        else if (direction == 2) { return (447); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (766); }
                        else if (direction == 2) { return (596); }
                        else { break; }
                }
            }


            // The X-ending entries start here. H4040X below repeats H4041A's four values.
            if (strcmp(s, "H2020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (116); }
                        else if (direction == 2) { return (78); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (155); }
                        else if (direction == 2) { return (104); }
                        else { break; }
                }
            }


            if (strcmp(s, "H2525X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (213); }
                        else if (direction == 2) { return (184); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (284); }
                        else if (direction == 2) { return (245); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3015X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (139); }
                        else if (direction == 2) { return (129); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (185); }
                        else if (direction == 2) { return (172); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (161); }
                        else if (direction == 2) { return (138); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (215); }
                        else if (direction == 2) { return (184); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (268); }
                        else if (direction == 2) { return (196); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (357); }
                        else if (direction == 2) { return (262); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3517X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (149); }
                        else if (direction == 2) { return (138); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (198); }
                        else if (direction == 2) { return (184); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3525X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (263); }
                        else if (direction == 2) { return (203); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (350); }
                        else if (direction == 2) { return (271); }
                        else { break; }
                }
            }


            if (strcmp(s, "H3535X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (322); }
                        else if (direction == 2) { return (249); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (429); }
                        else if (direction == 2) { return (332); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (262); }
                        else if (direction == 2) { return (203); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (350); }
                        else if (direction == 2) { return (271); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (381); }
                        else if (direction == 2) { return (300); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (509); }
                        else if (direction == 2) { return (399); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4040X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (426); }
                        else if (direction == 2) { return (313); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (568); }
                        else if (direction == 2) { return (417); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4041X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (483); }
                        else if (direction == 2) { return (377); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (664); }
                        else if (direction == 2) { return (502); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4520X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (198); }
                        else if (direction == 2) { return (168); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (264); }
                        else if (direction == 2) { return (224); }
                        else { break; }
                }
            }


            if (strcmp(s, "H4530X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (378); }
                        else if (direction == 2) { return (273); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (504); }
                        else if (direction == 2) { return (364); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (300); }
                        else if (direction == 2) { return (233); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (400); }
                        else if (direction == 2) { return (310); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (384); }
                        else if (direction == 2) { return (325); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (513); }
                        else if (direction == 2) { return (433); }
                        else { break; }
                }
            }


            if (strcmp(s, "H5031X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (383); }
                        else if (direction == 2) { return (286); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (511); }
                        else if (direction == 2) { return (382); }
                        else { break; }
                }
            }


            if (strcmp(s, "H6020X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (305); }
                        else if (direction == 2) { return (252); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (407); }
                        else if (direction == 2) { return (336); }
                        else { break; }
                }
            }


            // This is the last table entry. No entry exists for H4042X or H7030X, so they return
            // 0.
            if (strcmp(s, "H6030X") == 0)
            {

                switch (load_case)
                {
                    case 1:
                        if (direction == 1) { return (430); }
                        else if (direction == 2) { return (308); }
                        else { break; }

                    case 2:
                        if (direction == 1) { return (574); }
                        else if (direction == 2) { return (411); }
                        else { break; }
                }
            }

            // This is 0 for every combination not tabled above, including load_case 0.
            return (0);
        }



    }
}
