namespace EnterpriseNET.Common
{
    // Feedback, Kwds, News, Order, ProductClass and SiteInfo use this namespace and call nothing from it.
}
