/*
 * Builds, from a user's permission codes, a map from card type name to whether that card may be
 * edited. An admin gets all seven card types set to true. Otherwise each card type is true only
 * when the matching EnumAuthCardEdit member name is in authodCodes. The flags are set along the
 * way and copied into CardAndAuthEdit, which is the map callers read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelsaRo.U8.OrderCenter.CommonCls.Enum;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class AuthCardEdit
    {

        public bool btradeBiz { get; set; }
        public bool btradeFin { get; set; }
        public bool btradePrint { get; set; }
        public bool btradeShip { get; set; }
        public bool btradeAll { get; set; }
        public bool brefundOrder { get; set; }
        public bool brefundJd { get; set; }

        /// <summary>
        /// Keys are enumCardType member names taken from ToString; each instance gets a new
        /// dictionary, so Add never meets a duplicate key.
        /// </summary>
        public Dictionary<string, bool> CardAndAuthEdit { get; set; }

        /// <summary>
        /// authodCodes is read only for non-admins, and for them it must not be null; List.Contains
        /// compares whole strings, case-sensitively.
        /// </summary>
        public AuthCardEdit(List<string> authodCodes, bool isAdmin)
        {
            CardAndAuthEdit = new Dictionary<string, bool>();
            if (isAdmin)
            {
                //已审核
                CardAndAuthEdit.Add(enumCardType.UnBizApprovedDoc.ToString(), true);
                //已审核(未审批)
                CardAndAuthEdit.Add(enumCardType.UnFinApprovedDoc.ToString(), true);
                //已打印
                CardAndAuthEdit.Add(enumCardType.PrintDoc.ToString(), true);
                //已拣配
                CardAndAuthEdit.Add(enumCardType.UnShippedDoc.ToString(), true);
                //已发货
                CardAndAuthEdit.Add(enumCardType.ShippedDoc.ToString(), true);
                //所有单据
                CardAndAuthEdit.Add(enumCardType.AllDoc.ToString(), true);
                //售后单据
                CardAndAuthEdit.Add(enumCardType.RefundDoc.ToString(), true);
                // Returning here leaves every bool flag at false for admins, so only the
                // dictionary shows their access.
                return;
            }
            //已审核

            if (authodCodes.Contains(EnumAuthCardEdit.ECORDER0120.ToString()))
            {
                btradeBiz = true;
            }
            else
            {
                btradeBiz = false;
            }
            CardAndAuthEdit.Add(enumCardType.UnBizApprovedDoc.ToString(), btradeBiz);
            //已审核(未审批)

            if (authodCodes.Contains(EnumAuthCardEdit.ECORDER0230.ToString()))
            {
                btradeFin = true;
            }
            else
            {
                btradeFin = false;
            }
            CardAndAuthEdit.Add(enumCardType.UnFinApprovedDoc.ToString(), btradeFin);
            //已打印

            if (authodCodes.Contains(EnumAuthCardEdit.ECORDER0320.ToString()))
            {
                btradePrint = true;
            }
            else
            {
                btradePrint = false;
            }
            CardAndAuthEdit.Add(enumCardType.PrintDoc.ToString(), btradePrint);
            //已拣配

            if (authodCodes.Contains(EnumAuthCardEdit.ECORDER0720.ToString()))
            {
                btradeShip = true;
            }
            else
            {
                btradeShip = false;
            }
            // ShippedDoc reuses btradeShip, so the single code ECORDER0720 grants both: codes
            // [ECORDER0720] make UnShippedDoc and ShippedDoc true and the other five false.
            CardAndAuthEdit.Add(enumCardType.UnShippedDoc.ToString(), btradeShip);
            //已发货
            CardAndAuthEdit.Add(enumCardType.ShippedDoc.ToString(), btradeShip);

            //所有单据
            if (authodCodes.Contains(EnumAuthCardEdit.ECORDER089.ToString()))
            {
                btradeAll = true;
            }
            else
            {
                btradeAll = false;
            }
            CardAndAuthEdit.Add(enumCardType.AllDoc.ToString(), btradeAll);


            //售后单据
            if (authodCodes.Contains(EnumAuthCardEdit.ECRefundDeal0220.ToString()))
            {
                brefundOrder = true;
            }
            else
            {
                brefundOrder = false;
            }
            // RefundDoc depends on ECRefundDeal0220 alone.
            CardAndAuthEdit.Add(enumCardType.RefundDoc.ToString(), brefundOrder);
        }
    }
}
