public enum PremiumShopPaging
{
	PAGE_1,
	PAGE_2,
	PAGE_3
}
