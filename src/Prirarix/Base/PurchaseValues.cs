/*
 * Holds one purchase's product, receipt, transaction and date, plus an analytics-handled flag and
 * analytics debug text.
 */
using System;

namespace Prirarix.Base
{
    public class PurchaseValues
    {
        public string productId;
        public string receipt;
        public string transactionId;
        public DateTime purchaseDate;
        public bool analyticsHandled;
        public string analyticsDebug;
    }
}
