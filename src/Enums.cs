/*
 * Declares the integer-backed enums of the Veldazo namespace, grouped by region. Many base enums
 * have a paired ...Selection enum. A selection enum adds All = -1 (None = -1 for reports) and
 * takes the other values from the base members by reference, so those members cast straight to the
 * same-named base value. A few selection enums add combined choices whose numbers fall outside the
 * base range, and these have no base name. Where members carry no explicit value, C# numbers them
 * from 0 in declaration order, so inserting or reordering members renumbers the ones after.
 */
using System;
using System.Data.SqlTypes;

namespace Veldazo
{
	#region Common Enums

	/// <summary>
	/// Values are spaced 0, 50 and 100 rather than running consecutively. enumOwnedBySelection
	/// reads them by reference, so a renumbering here carries over to it.
	/// </summary>
	public enum enumOwnedBy
	{
		Unassigned = 0,
		Us = 50,
		Them = 100,
	}

	public enum enumOwnedBySelection
	{
		All = -1,
		/// <summary>
		/// Taking the value from enumOwnedBy keeps this member equal to the base member under a
		/// cast, whatever number the base uses.
		/// </summary>
		Unassigned = enumOwnedBy.Unassigned,
		Us = enumOwnedBy.Us,
		Them = enumOwnedBy.Them,
		/// <summary>
		/// 200 lies outside enumOwnedBy, so casting this member to enumOwnedBy gives a value with
		/// no name there; it is a single combined choice.
		/// </summary>
		UnassignedOrUs = 200,
	}

	#endregion

	#region System Enums

	/// <summary>
	/// Numbered 0 to 8 in steps of one. Individual is 0, so it is also the value of
	/// default(enumPersonType).
	/// </summary>
	public enum enumPersonType
	{
		Individual = 0,
		Director = 1,
		Trustee = 2,
		Alias = 3,
		AccountsPayable = 4,
		GeneralManager = 5,
		Owner = 6,
		MarketingManager = 7,
		CreativeApproval = 8
	}

	#endregion

	#region General Ledger Enums

	#region Reports

	/// <summary>
	/// No explicit values, so the layouts are 0 (MonthlyComparison) to 4 (MonthYTDPcntComparison)
	/// in declaration order.
	/// </summary>
	public enum enumGeneralLedgerReportLayout
	{
		MonthlyComparison, MonthYTDBudgetComparison, MonthYTDComparison, YTDComparison, MonthYTDPcntComparison
	}

	/// <summary>
	/// Implicitly numbered 0 to 4. HeaderPageBreakBefore is its own value rather than a flag
	/// combined with Header.
	/// </summary>
	public enum enumGeneralLedgerReportOutputLineType
	{
		Header
		, HeaderPageBreakBefore
		, Detail
		, Total
		, TotalComparison
	}

	#endregion

	#endregion

	#region Payables Enums

	/// <summary>
	/// Implicitly 0 and 1 in declaration order.
	/// </summary>
	public enum enumPayableInvoiceFormat
	{
		SchneiderGenericCSV,
		VeldazoInvoiceCSV,
	}

	/// <summary>
	/// Values are 100 and 200 with no zero member, so default(enumPayableContractType) is 0, which
	/// matches neither name.
	/// </summary>
	public enum enumPayableContractType
	{
		StandardBuy = 100,
		Specific = 200
	}

	/// <summary>
	/// All = -1 plus both contract types by reference, so any member other than All casts to the
	/// same-named enumPayableContractType.
	/// </summary>
	public enum enumPayableContractTypeSelection
	{
		All = -1,
		StandardBuy = enumPayableContractType.StandardBuy,
		Specific = enumPayableContractType.Specific
	}

	/// <summary>
	/// NoAdjustment is implicitly 0 and so is the default; RebateAdjusted is 1.
	/// </summary>
	public enum enumPayableInvoiceCostAdjustmentMethod
	{
		NoAdjustment,
		RebateAdjusted
	}

	/// <summary>
	/// None is 0 and so is the default value; the one other format is 100.
	/// </summary>
	public enum enumPayableElectronicPurchaseOrderFormat
	{
		None = 0,
		RockwellWebService = 100
	}

	/// <summary>
	/// Implicitly numbered 0 to 8 in declaration order. For example, SevenDays is 4 and
	/// OneHundredAndTwentyDays is 8, so the numbers do not sort by term length.
	/// </summary>
	public enum enumPayablePaymentTerms
	{
		TwentiethMonthFollowing
		, EndOfMonthFollowing
		, TwentiethSecondMonthFollowing
		, EndOfSecondMonthFollowing
		, SevenDays
		, SixtyDays
		, NinetyDays
		, OnInvoice
		, OneHundredAndTwentyDays		
	}
	#endregion

	#region Sales Order Enums

	/// <summary>
	/// None is implicitly 0 and so is the default; the three texts follow as 1 to 3.
	/// </summary>
	public enum enumSalesOrderBackOrderPackingSlipWatermarkText
	{
		None,
		PleaseCallClient,
		PleaseDeliver,
		ClientToCollect
	}

	/// <summary>
	/// Values are 0, 100 and 200. NotYetApproved is the zero and default value, and both approved
	/// states are non-zero.
	/// </summary>
	public enum enumSalesOrderMarginStatus
	{
		NotYetApproved = 0
		, ManuallyApproved = 100
		, AutoApproved = 200
	}

	/// <summary>
	/// All = -1; the other members take their numbers from enumSalesOrderMarginStatus.
	/// </summary>
	public enum enumSalesOrderMarginStatusSelection
	{
		All = -1
		, NotYetApproved = enumSalesOrderMarginStatus.NotYetApproved
		, ManuallyApproved = enumSalesOrderMarginStatus.ManuallyApproved
		, AutoApproved = enumSalesOrderMarginStatus.AutoApproved
	}

	/// <summary>
	/// Only OnAppro and ConfirmedOrder are tied to enumSalesOrderStatus. PartiallyCompleted (2) and
	/// Completed (3) are literals that equal PartiallySupplied and AllSupplied in number, so a cast
	/// gives those names. NotFullyDelivered (4) has no counterpart there.
	/// </summary>
	public enum enumSalesOrderStatusSelection
	{
		All = -1,
		OnAppro = enumSalesOrderStatus.OnAppro,
		ConfirmedOrder = enumSalesOrderStatus.ConfirmedOrder,
		NotFullyDelivered = 4,
		PartiallyCompleted = 2,
		Completed = 3
	}

	/// <summary>
	/// Declared after the selection enum that reads it, which C# allows. The values run 0 to 3.
	/// </summary>
	public enum enumSalesOrderStatus
	{
		OnAppro = 0
		, ConfirmedOrder = 1
		, PartiallySupplied = 2
		, AllSupplied = 3
	}

	/// <summary>
	/// Contract is 0 and so is the default; Branch is 1.
	/// </summary>
	public enum enumSalesOrderType
	{
		Contract = 0,
		Branch = 1
	}

	/// <summary>
	/// All = -1 plus both order types by reference.
	/// </summary>
	public enum enumSalesOrderTypeSelection
	{
		All = -1,
		Contract = enumSalesOrderType.Contract,
		Branch = enumSalesOrderType.Branch,
	}

	/// <summary>
	/// NotAllInvoiced (3) is past enumSalesOrderPackingSlipStatus's range of 0 to 2, so casting it
	/// gives no base name.
	/// </summary>
	public enum enumSalesOrderPackingSlipStatusSelection
	{
		All = -1,
		AllInvoiced = enumSalesOrderPackingSlipStatus.AllInvoiced,
		SomePendingInvoice = enumSalesOrderPackingSlipStatus.SomePendingInvoice,
		NoPackingslips = enumSalesOrderPackingSlipStatus.NoPackingslips,
		NotAllInvoiced = 3
	}

	/// <summary>
	/// AllInvoiced is 0, the default value; the selection enum above reads all three members.
	/// </summary>
	public enum enumSalesOrderPackingSlipStatus
	{
		AllInvoiced = 0,
		SomePendingInvoice = 1,
		NoPackingslips = 2
	}

	/// <summary>
	/// All = -1; the other members read enumSalesOrderInvoiceStatus, so renumbering the base
	/// carries over to them.
	/// </summary>
	public enum enumSalesOrderInvoiceStatusSelection
	{
		All = -1
		, NotInvoiced = enumSalesOrderInvoiceStatus.NotInvoiced
		, PartiallyInvoiced = enumSalesOrderInvoiceStatus.PartiallyInvoiced
		, AllInvoiced = enumSalesOrderInvoiceStatus.AllInvoiced
	}

	/// <summary>
	/// Implicitly numbered: NotInvoiced 0, PartiallyInvoiced 1, AllInvoiced 2.
	/// </summary>
	public enum enumSalesOrderInvoiceStatus
	{
		NotInvoiced
		, PartiallyInvoiced
		, AllInvoiced
	}

	/// <summary>
	/// Explicitly 0 and 1.
	/// </summary>
	public enum enumSalesCommissionType
	{
		SalesOrderStaff = 0
		, ReceivableAccountStaff = 1
	}

	#endregion

	#region Receivable Enums

	/// <summary>
	/// Uses None = -1 where other selection enums use All. Every other member takes its number from
	/// enumReportName, so a cast to enumReportName keeps the name.
	/// </summary>
	public enum enumReportNameSelection
	{
		None = -1,
		CommunicationsSentToday = enumReportName.CommunicationsSentToday,
		PayablePurchaseOrderPendingCredits = enumReportName.PayablePurchaseOrderPendingCredits,
		PayablePurchaseOrderOutstanding = enumReportName.PayablePurchaseOrderOutstanding,
		PayableExpiringContracts = enumReportName.PayableExpiringContracts,
		PayableNonStockReturns = enumReportName.PayableNonStockReturns,
		ReceivableCompanyMonthSummary = enumReportName.ReceivableCompanyMonthSummary,
		ReceivableOverdueAccountThreeOrMore = enumReportName.ReceivableOverdueAccountThreeOrMore,
		ReceivableActivity = enumReportName.ReceivableActivity,
		ReceivableSalesOrderIssues = enumReportName.ReceivableSalesOrderIssues,
		ReceivableSalesOrderBackOrder = enumReportName.ReceivableSalesOrderBackOrder,
		ReceivableCompanyYTDSummaryReport = enumReportName.ReceivableCompanyYTDSummaryReport,
		ReceivableBranchPerformanceSummary = enumReportName.ReceivableBranchPerformanceSummary,
		ReceivableOverdueAccountAll = enumReportName.ReceivableOverdueAccountAll,
		SalesOrderLinesToOrderReport = enumReportName.SalesOrderLinesToOrderReport,
		ContractSalesQuoteFollowUpReport = enumReportName.ContractSalesQuoteFollowUpReport,
		BranchSalesQuoteFollowUpReport = enumReportName.BranchSalesQuoteFollowUpReport,
		ReceivableCompanyPerformanceSummary = enumReportName.ReceivableCompanyPerformanceSummary,
		ReceivableOverdueWithCreditLimit = enumReportName.ReceivableOverdueWithCreditLimit,
		NewReceivableAccountActivity = enumReportName.NewReceivableAccountActivity,
		ReceivableExpiringContracts = enumReportName.ReceivableExpiringContracts,
		ReceivableCashSalesOrderIssues = enumReportName.ReceivableCashSalesOrderIssues,
		ReceivableCashUnallocatedInvoiceReport = enumReportName.ReceivableCashUnallocatedInvoiceReport,
		PointsAnalysis = enumReportName.PointsAnalysis,
		RecentPackingSlipDetailReport = enumReportName.RecentPackingSlipDetailReport,
		ActiveReceivableAccountNeverTraded = enumReportName.ActiveReceivableAccountNeverTraded,
		ActiveReceivableAccount3MthsInactivity = enumReportName.ActiveReceivableAccount3MthsInactivity,
		ActiveReceivableAccount12MthsInactivity = enumReportName.ActiveReceivableAccount12MthsInactivity,
		StockManagementReport = enumReportName.StockManagementReport,
		StockReorderLevelReport = enumReportName.StockReorderLevelReport
	}


	/// <summary>
	/// Numbers fall in blocks: CommunicationsSentToday is 100, the Payable-prefixed reports are 300
	/// to 303, a run goes from 400 to 421, and the Stock reports are 501 and 502. A new report
	/// needs an unused number, and it appears in enumReportNameSelection only when a matching
	/// member is added there.
	/// </summary>
	public enum enumReportName
	{
		CommunicationsSentToday = 100
		, PayablePurchaseOrderPendingCredits = 300
		, PayablePurchaseOrderOutstanding = 301
		, PayableExpiringContracts = 302
		, PayableNonStockReturns = 303
		, ReceivableCompanyMonthSummary = 400
		, ReceivableOverdueAccountThreeOrMore = 401
		, ReceivableActivity = 402
		, ReceivableSalesOrderIssues = 403
		, ReceivableSalesOrderBackOrder = 404
		, ReceivableCompanyYTDSummaryReport = 405
		, ReceivableBranchPerformanceSummary = 406
		, ReceivableOverdueAccountAll = 407
		, SalesOrderLinesToOrderReport = 408
		, ContractSalesQuoteFollowUpReport = 409
		, BranchSalesQuoteFollowUpReport = 410
		, ReceivableCompanyPerformanceSummary = 411
		, ReceivableOverdueWithCreditLimit = 412
		, NewReceivableAccountActivity = 413
		, ReceivableExpiringContracts = 414
		, ReceivableCashSalesOrderIssues = 415
		, ReceivableCashUnallocatedInvoiceReport = 416
		, PointsAnalysis = 417
		, RecentPackingSlipDetailReport = 418
		, ActiveReceivableAccountNeverTraded = 419
		, ActiveReceivableAccount3MthsInactivity = 420
		, ActiveReceivableAccount12MthsInactivity = 421
		, StockManagementReport = 501
		, StockReorderLevelReport = 502
	}

	/// <summary>
	/// No member has the value 2; UseManuallyEnteredPercent jumps to 3.
	/// </summary>
	public enum enumReceivablePointsCalculationMethod
	{
		Normal = 0
		, NoPoints = 1
		, UseManuallyEnteredPercent = 3
	}

	/// <summary>
	/// Explicitly 0 to 2. StockContractOrBest is the default.
	/// </summary>
	public enum enumReceivableContractMethod
	{
		StockContractOrBest = 0,
		ReceivableAccountOrBest = 1,
		StkContractOrStkGroupOrDiscGroupOrStkCategory = 2
	}

	/// <summary>
	/// Explicitly 0 to 3. HighestOfCostLastPurchaseNegotiatedRebateAdjusted is the zero and default
	/// value.
	/// </summary>
	public enum enumReceivableCostPriceForDiscountedPriceCalculation
	{
		HighestOfCostLastPurchaseNegotiatedRebateAdjusted = 0,
		LastPurchaseIfNotZero = 1,
		LastPurchaseIfNotZeroRebateAdjusted = 2,
		LastPurchasePriceAdjusted = 3
		
	}

	#region Sales Quote
	/// <summary>
	/// Explicitly 0 to 2.
	/// </summary>
	public enum enumSalesQuoteType
	{
		Contract = 0
		, Branch = 1
		, Pricing = 2
	}

	/// <summary>
	/// All = -1 plus the three quote types by reference.
	/// </summary>
	public enum enumSalesQuoteTypeSelection
	{
		All = -1
		, Contract = enumSalesQuoteType.Contract
		, Branch = enumSalesQuoteType.Branch
		, Pricing = enumSalesQuoteType.Pricing
	}

	/// <summary>
	/// LostAndPending (3) lies past enumSalesQuoteStatus's implicit 0 to 2, so casting it gives no
	/// base name.
	/// </summary>
	public enum enumSalesQuoteStatusSelection
	{
		All = -1
		, Pending = enumSalesQuoteStatus.Pending
		, Won = enumSalesQuoteStatus.Won
		, Lost = enumSalesQuoteStatus.Lost
		, LostAndPending = 3
	}

	/// <summary>
	/// Implicitly numbered: Pending 0, Won 1, Lost 2. The selection enum above reads these values.
	/// </summary>
	public enum enumSalesQuoteStatus
	{
		Pending
		, Won
		, Lost
	}

	/// <summary>
	/// NotLost is implicitly 0 and so is the default; the loss reasons follow as 1 to 5.
	/// </summary>
	public enum enumSalesQuoteLossReason
	{
		NotLost
		, Price
		, Availability
		, CustomerLostBid
		, Expired
		, NotFollowedUp
	}

	/// <summary>
	/// AlwaysRequired is implicitly 0; OptionA to OptionC are 1 to 3.
	/// </summary>
	public enum enumSalesQuoteLineType
	{
		AlwaysRequired
		, OptionA
		, OptionB
		, OptionC
	}

	/// <summary>
	/// Detailed is 0 and so is the default.
	/// </summary>
	public enum enumSalesQuotePresentationOption
	{
		Detailed = 0
		, TotalsOnly = 1
		, NettPrice = 2
	}

	/// <summary>
	/// Confident is 0 and so is the default.
	/// </summary>
	public enum enumSalesQuoteProbability
	{
		Confident = 0
		, Likely = 1
		, UnLikely = 2
	}

	/// <summary>
	/// All = -1 plus the three probabilities by reference.
	/// </summary>
	public enum enumSalesQuoteProbabilitySelection
	{
		All = -1
		, Confident = enumSalesQuoteProbability.Confident
		, Likely = enumSalesQuoteProbability.Likely
		, UnLikely = enumSalesQuoteProbability.UnLikely
	}
	#endregion

	#region Loan Application
	/// <summary>
	/// Statuses rise from 100 to 900 with uneven gaps (350, 450, 475), so a number can go between
	/// existing ones without renumbering. Settled is 500, and the declined and withdrawn states are
	/// all above it.
	/// </summary>
	public enum enumLoanApplicationStatus
	{
		Applied = 100
		, Processed = 200
		, PreApprovalComplied = 350
		, LoanApproved = 400
		, PrePayoutComplied = 450
		, PayoutApproved = 475
		, Settled = 500		
		, LoanDeclined = 600
		, ApprovedWithdrawn = 700
		, Withdrawn = 800
		, ErrorWithdrawn = 900
	}

	/// <summary>
	/// Values are 0, 100 and 300; nothing uses 200.
	/// </summary>
	public enum enumLoanApplicationVariableFieldCalculationMethod
	{
		Value = 0,
		ValueXTermToNearestQuarter = 100,
		ValueXTermInYears = 300
	}

	/// <summary>
	/// Values are 100, 200 and 300 with no zero member, so
	/// default(enumLoanApplicationComplianceStatus) has no name.
	/// </summary>
	public enum enumLoanApplicationComplianceStatus
	{
		NonComplies = 100,
		NotApplicable = 200,
		Complies = 300
	}
	#endregion

	#region PPSR
	/// <summary>
	/// NoActionRequired is 0 and so is the default; each action is a multiple of 100.
	/// </summary>
	public enum enumPPSRCollateralActionRequired
	{
		NoActionRequired = 0
		, Add = 100
		, Amend = 200
		, Remove = 300
	}

	/// <summary>
	/// NoActionRequired is 0 and so is the default; the actions run 100 to 400.
	/// </summary>
	public enum enumPPSRFinanceStatementActionRequired
	{
		NoActionRequired = 0
		, Register = 100
		, Amend = 200
		, Discharge = 300
		, Renew = 400
	}

	/// <summary>
	/// MoreInfomation is 0 and so is the default; the other states run in hundreds up to 500.
	/// </summary>
	public enum enumPPSRFinanceStatementStatus
	{
		MoreInfomation = 0
		, PostRequired = 100
		, RegistrationError = 200
		, Registered = 300
		, ManualDischarged = 400
		, Discharged = 500
	}
	#endregion

	/// <summary>
	/// AtCounter is 0 and so is the default.
	/// </summary>
	public enum enumReceivableAccountPackingSlipTime
	{
		AtCounter = 0
		, NotRequired = 1
		, Ask = 2
	}

	/// <summary>
	/// Values are 0, 10, 20, 30, 100 and 200. Each PricedPlus member has as its value the number in
	/// its name.
	/// </summary>
	public enum enumReceivableAccountPackingSlipFormat
	{
		NotPriced = 0
		, PricedPlus10 = 10
		, PricedPlus20 = 20
		, PricedPlus30 = 30
		, PricedNoDiscountNoExtension = 100
		, PriceAndDiscountExtended = 200
	}

	/// <summary>
	/// All = -1; every other member takes its number from enumReceivableAccountInvoiceCreateTime.
	/// </summary>
	public enum enumReceivableAccountInvoiceCreateTimeSelection
	{
		All = -1
		, AtCounter = enumReceivableAccountInvoiceCreateTime.AtCounter
		, Asap = enumReceivableAccountInvoiceCreateTime.Asap
		, OnHold = enumReceivableAccountInvoiceCreateTime.OnHold
		, Monday = enumReceivableAccountInvoiceCreateTime.Monday
		, Tuesday = enumReceivableAccountInvoiceCreateTime.Tuesday
		, Wednesday = enumReceivableAccountInvoiceCreateTime.Wednesday
		, Thursday = enumReceivableAccountInvoiceCreateTime.Thursday
		, Friday = enumReceivableAccountInvoiceCreateTime.Friday
		, MondayThursday = enumReceivableAccountInvoiceCreateTime.MondayThursday
		, TuesdayWednesdayFriday = enumReceivableAccountInvoiceCreateTime.TuesdayWednesdayFriday
		, WednesdayFriday = enumReceivableAccountInvoiceCreateTime.WednesdayFriday
		, NotOnHold = enumReceivableAccountInvoiceCreateTime.TwoDaysAfterPackingSlip
	}

	/// <summary>
	/// Consecutive from 0 to 11. AtCounter is the default value.
	/// </summary>
	public enum enumReceivableAccountInvoiceCreateTime
	{
		AtCounter = 0
		, Asap = 1
		, OnHold = 2
		, Monday = 3
		, Tuesday = 4
		, Wednesday = 5
		, Thursday = 6
		, Friday = 7
		, MondayThursday = 8
		, TuesdayWednesdayFriday = 9
		, WednesdayFriday = 10
		, TwoDaysAfterPackingSlip = 11
	}

    /// <summary>
    /// Explicitly 0 to 2. CalendarDate is the default.
    /// </summary>
    public enum enumReceivableInvoiceCreationDatePolicy
    {
        CalendarDate = 0,
        SalesOrderEntryDateInReceivableMonth = 1,
        LatestPackingSlipDateInReceivableMonth = 2
    }

	/// <summary>
	/// All is 0 here rather than -1, and the members are literals rather than references. Asap to
	/// Friday run 1 to 6 and EndOfMonth is 7, while enumReceivableAccountInvoiceDeliverTime has
	/// Asap at 0 and EndOfMonth at 8. A numeric cast between the two therefore does not keep names:
	/// Asap (1) becomes Monday.
	/// </summary>
	public enum enumReceivableAccountInvoiceDeliverTimeSelection
	{
		All = 0
		,Asap = 1
		, Monday = 2
		, Tuesday = 3
		, Wednesday = 4
		, Thursday = 5
		, Friday = 6
		,EndOfMonth =7
	}

	/// <summary>
	/// Asap is 0 and so is the default. TuesdayWednesdayFriday (6) and WednesdayFriday (7) sit
	/// between Friday and EndOfMonth (8).
	/// </summary>
	public enum enumReceivableAccountInvoiceDeliverTime
	{
		Asap = 0
		,Monday = 1
		, Tuesday = 2
		, Wednesday = 3
		, Thursday = 4
		, Friday = 5
		, TuesdayWednesdayFriday = 6
		, WednesdayFriday = 7
		, EndOfMonth = 8
	}

	/// <summary>
	/// Daily is 0 and so is the default; Monday to Friday are 1 to 5.
	/// </summary>
	public enum enumPointOfSaleDeliverTimeSelection
	{
		Daily = 0
		, Monday = 1
		, Tuesday = 2
		, Wednesday = 3
		, Thursday = 4
		, Friday = 5
	}

	/// <summary>
	/// All = -1 plus every payment term by reference.
	/// </summary>
	public enum enumReceivableAccountPaymentTermsSelection
	{
		All = -1
		, SevenDays = enumReceivableAccountPaymentTerms.SevenDays
		, EndOfThisMonth = enumReceivableAccountPaymentTerms.EndOfThisMonth
		, TwentiethNextMonth = enumReceivableAccountPaymentTerms.TwentiethNextMonth
		, EndOfNextMonth = enumReceivableAccountPaymentTerms.EndOfNextMonth
		, OnInvoice = enumReceivableAccountPaymentTerms.OnInvoice
		, TwentiethSecondMonthFollowing = enumReceivableAccountPaymentTerms.TwentiethSecondMonthFollowing
	}

	/// <summary>
	/// Explicitly 0 to 5. SevenDays is the default.
	/// </summary>
	public enum enumReceivableAccountPaymentTerms
	{
		SevenDays = 0
		, EndOfThisMonth = 1
		, TwentiethNextMonth = 2
		, EndOfNextMonth = 3
		, OnInvoice = 4
		, TwentiethSecondMonthFollowing = 5
	}

	/// <summary>
	/// Implicitly 0 for AndSelection and 1 for OrSelection.
	/// </summary>
	public enum enumSelectionType
	{
		AndSelection //anything matching all selection conditions
		, OrSelection //anything matching one of selection conditions
	}

	public enum enumReceivableAccountStockFileFormat
	{
		ASCTabDelimited = 0
		, CSVStandard = 1
	}

	public enum enumReceivableAccountStockCodeFormat
	{
		OurStockCode = 0
		, PowerbaseStockCode = 1
	}

	/// <summary>
	/// Implicitly 0 to 2 in declaration order.
	/// </summary>
	public enum enumReceivableAccountExportFileFormat
	{
		CSVStandard
		, MYOB
		, XERO
	}

	#endregion

	#region Schedule Enums

	/// <summary>
	/// Success is 0 and every failure is non-zero, so zero alone means success.
	/// </summary>
	public enum enumScheduleOperationStatus
	{
		Success = 0
		, FailSpotRemoved = 1
		, FailContractImported = 2
		, FailCantMove = 3
		, FailCantDelete = 4
		, Fail = 5
	}

	/// <summary>
	/// Explicitly 0 and 1.
	/// </summary>
	public enum enumScheduleExportImportType
	{
		LinkerMasterControl = 0
		,Nexgen =1
	}

	#endregion

	#region Stock Enums

	/// <summary>
	/// NotApplicable is 0, then the levels step by ten: each value is ten times its level number,
	/// from Level1 at 10 to Level9 at 90.
	/// </summary>
	public enum enumOverdueSeverity
	{
		NotApplicable = 0
		, Level1 = 10
		, Level2 = 20
		, Level3 = 30
		, Level4 = 40
		, Level5 = 50
		, Level6 = 60
		, Level7 = 70
		, Level8 = 80
		, Level9 = 90
	}

	public enum enumStockPolicy
	{
		NormallyStocked = 0
		, BoughtIn = 1
	}

	/// <summary>
	/// Members are the literals 0 and 1, not references, and they equal enumStockPolicy only by
	/// number. A change to one enum must be made to the other.
	/// </summary>
	public enum enumStockPolicySelection
	{
		All = -1
		, NormallyStocked = 0
		, BoughtIn = 1
	}

	/// <summary>
	/// There is no base enum here; All is -1 and the four filters are 0 to 3.
	/// </summary>
	public enum enumStockFileExportSelection
	{
		All = -1
		, NormallyStocked = 0
		, NormallyStockedAndOnHand = 1
		, OnlyStockReceivableAccountHasBought = 2
		, OnlyStockPriceChangeAndReceivableAccountHasBought = 3
	}

	/// <summary>
	/// Reads enumStockKeyProductIndicator, which is declared further down and numbered implicitly 0
	/// to 4.
	/// </summary>
	public enum enumStockKeyProductIndicatorSelection
	{
		All = -1
		, Top20Product = enumStockKeyProductIndicator.Top20Product
		, Top40Product = enumStockKeyProductIndicator.Top40Product
		, Top60Product = enumStockKeyProductIndicator.Top60Product
		, Top80Product = enumStockKeyProductIndicator.Top80Product
		, OtherProduct = enumStockKeyProductIndicator.OtherProduct
	}

	/// <summary>
	/// The literals 0 and 3 equal enumStockControl by number; nothing uses 1 or 2.
	/// </summary>
	public enum enumStockControlSelection
	{
		All = -1
		, FullStockControl = 0
		, NoStockControl = 3 //non-stock
	}

	/// <summary>
	/// Consecutive from 0 to 10 in declaration order.
	/// </summary>
	public enum enumPowerbaseImportMessageType
	{
		StockGroupAdded = 0
		, StockGroupMissing = 1
		, DiscountGroupMissing = 2
		, StockCodeMissing = 3
		, CostPriceMissing = 4
		, CostPriceLower = 5
		, CostPriceVariation = 6
		, SellingPriceLower = 7
		, SellingPriceVariation = 8
		, MultiUserUpdateError = 9
		, SupplierCodeMissing = 10
	}

	/// <summary>
	/// The literals 0 to 2 match the implicit numbers of enumStockAdjustmentType, so reordering
	/// that enum breaks the match.
	/// </summary>
	public enum enumStockAdjustmentTypeSelection
	{
		All = -1
		, AverageCostChange = 0
		, StockTake = 1
		, ManualInput = 2
	}

	/// <summary>
	/// Implicitly numbered 0 to 2 in declaration order.
	/// </summary>
	public enum enumStockAdjustmentType
	{
		AverageCostChange
		, StockTake
		, ManualInput
	}

	public enum enumStockBinlocationLabelFormat
	{
		BarCode
		, CodeDescriptionLocation
		, CodeSupplierDescriptionLocation
	}

	public enum enumStockFullDescriptionOption
	{
		BrandAndDescription
		, BrandDescriptionManufactureMarkings
	}

	/// <summary>
	/// Explicitly 0 to 3. BranchAverageCost is the default.
	/// </summary>
	public enum enumStockGeneralLedgerValuationMethod
	{
		BranchAverageCost = 0
		,BranchAverageAllRebatesAdjusted = 1
		, SellingYearEndAdjusted = 2
		, BranchAverageSecondaryRebatesAdjusted = 3
	}

	/// <summary>
	/// Implicitly numbered 0 to 4. Top20Product is 0 and so is the default.
	/// </summary>
	public enum enumStockKeyProductIndicator
	{
		Top20Product
		, Top40Product
		, Top60Product
		, Top80Product
		, OtherProduct
	}

	/// <summary>
	/// NewCurrentAndMature (5) is one past ObsoleteStock's 4, so casting it to enumStockLifeCycle
	/// gives no name.
	/// </summary>
	public enum enumStockLifeCycleSelection
	{
		All = -1
		, NewStock = enumStockLifeCycle.NewStock
		, CurrentStock = enumStockLifeCycle.CurrentStock
		, MatureStock = enumStockLifeCycle.MatureStock
		, SupercededStock = enumStockLifeCycle.SuperceededStock
		, ObsoleteStock = enumStockLifeCycle.ObsoleteStock
		, NewCurrentAndMature = 5
	}

	/// <summary>
	/// Implicitly numbered 0 to 4; the selection enum above reads these values.
	/// </summary>
	public enum enumStockLifeCycle
	{
		NewStock
		, CurrentStock
		, MatureStock
		, SuperceededStock
		, ObsoleteStock
	}

	/// <summary>
	/// Values are 0, 100 and 200.
	/// </summary>
	public enum enumStockPurchaseAuthorisation
	{
		CounterStaff = 0
		, BranchManager = 100
		, RegionalManager = 200
	}

	/// <summary>
	/// All = -1 plus the four transfer statuses by reference.
	/// </summary>
	public enum enumStockTransferStatusSelection
	{
		All = -1
		, PendingTransit = enumStockTransferStatus.PendingTransit
		, InTransit = enumStockTransferStatus.InTransit
		, Delivered = enumStockTransferStatus.Delivered
		, DeliveredAndPosted = enumStockTransferStatus.DeliveredAndPosted
	}

	/// <summary>
	/// Explicitly 0 to 3. PendingTransit is the default.
	/// </summary>
	public enum enumStockTransferStatus
	{
		PendingTransit = 0
		, InTransit = 1
		, Delivered = 2
		, DeliveredAndPosted = 3
	}

	/// <summary>
	/// Implicitly numbered 0 to 2.
	/// </summary>
	public enum enumStockTransferCostMethod
	{
		LastPurchaseCost
		, BranchAverageCost
		, BranchAverageCostRebateAdjusted
	}

	public enum enumStockPurchaseControl
	{
		ForStock = 0
		, ForClient = 1
		, StopPurchase = 2
	}

	/// <summary>
	/// All = -1 plus the three purchase controls by reference.
	/// </summary>
	public enum enumStockPurchaseControlSelection
	{
		All = -1
		, ForStock = enumStockPurchaseControl.ForStock
		, ForClient = enumStockPurchaseControl.ForClient
		, StopPurchase = enumStockPurchaseControl.StopPurchase
	}
	
	/// <summary>
	/// NoStockControl is 3 and nothing uses 1 or 2. FullStockControl is 0 and so is the default.
	/// </summary>
	public enum enumStockControl
	{
		FullStockControl = 0
		, NoStockControl = 3 //non-stock
	}
		
	#region Payable Purchase Order
	public enum enumPurchaseOrderReturnsType
	{
		ReturnGoodsRequired = 0
		, ReturnGoodsNotRequired = 1
		, PricingIssueCreditRequest = 2
	}

	/// <summary>
	/// Values run 0 to 6, then jump to 10 to 13; nothing uses 7 to 9. The two Urgent members are 10
	/// and 11.
	/// </summary>
	public enum enumPurchaseOrderDeliveryType
	{
		Normal = 0
		, ASAP = 1
		, WillCollectNoFreight = 2
		, NextDayPlease = 3
		, OvernightPlease = 4
		, Monday = 5
		, FirstOfTheMonth = 6
		, UrgentSameDay = 10 //urgent
		, UrgentOvernight =11 //urgent
		, ClientCollectNoFreight = 12
		, DeliverDirectToClient = 13
	}

	public enum enumPurchaseOrderCodeStyle
	{
		BranchAndStaff = 0
		, Branch = 1
	}

	/// <summary>
	/// Explicitly 0 to 5. Pending is the default.
	/// </summary>
	public enum enumPurchaseOrderStatus
	{
		Pending = 0
		, Sent = 1
		, PartiallyReceived = 2
		, FullyReceived = 3
		, PartiallyInvoiced = 4
		, FullyInvoiced = 5
	}

	/// <summary>
	/// These members are not tied to enumPurchaseOrderStatus. NotYetSent (0) equals Pending there
	/// and NotAllReceived (1) equals Sent, so a cast does not keep meanings.
	/// </summary>
	public enum enumPurchaseOrderStatusSelection
	{
		All = -1
		, NotYetSent = 0
		, NotAllReceived = 1
		, NotInvoiced = 2
		, NotCompleted = 3
	}
	#endregion
	#endregion

	#region Fixed Loans

	/// <summary>
	/// None is 0 and so is the default; Weekly to HalfYearly are 1 to 5.
	/// </summary>
	public enum enumGreasingFrequency
	{
		None = 0
		, Weekly = 1
		, Fortnightly = 2
		, Monthly = 3
		, Quarterly = 4
		, HalfYearly = 5
	}

	public enum enumInvestmentStatus
	{
		Active = 0
		, Disposed = 1
	}

	public enum enumInvestmentGroup
	{
		Shares = 0
		, Bonds = 1
		, PerpetualBonds = 2
		, Other = 3
	}

	/// <summary>
	/// Implicitly numbered 0 to 6 in declaration order.
	/// </summary>
	public enum enumInvestmentTransactionType
	{
		Purchase
		, Sale
		, PurchaseRealisation
		, GrossDividend
		, ImputationCredit
		, ResidentWithholding
		, CapitalProfitOrLossOnSale
	}

	#endregion

	#region General Enums

	/// <summary>
	/// Common has no explicit value and so is 0; the others step by 100. The ": int" names the
	/// default underlying type anyway.
	/// </summary>
	public enum enumSystemType : int
	{
		Common
		, Cashbook						= 100
		, FixedLoans					= 200
		, GeneralLedger				= 300 
		, Payables						= 400 
		, Receivable					= 500
	}

	/// <summary>
	/// Consecutive from 0 to 11, with YellowPages at 11 after Other at 10.
	/// </summary>
	public enum enumSource : int
	{
		NotSpecified = 0
		, Referral = 1
		, ExistingClient = 2
		, Newspaper = 3
		, Television = 4
		, Radio = 5
		, Magazine = 6
		, OfficeSigns = 7
		, CarBillboard = 8
		, Internet = 9
		, Other = 10
		, YellowPages =11
	}

	public enum enumTaxType : int
	{
		Income = 0
		, Expense = 100
		, Other = 200
	}

	public enum enumWithholdingTaxType : int
	{
		Resident = 0
		, NonResidentWithholdingTax = 100
		, NonResidentApprovedIssuerLevy = 200
	}

	/// <summary>
	/// All = -1; the other members take their numbers from enumTopIndicator.
	/// </summary>
	public enum enumTopIndicatorSelection : int
	{
		All = -1,
		Top = enumTopIndicator.Top,
		Second = enumTopIndicator.Second,
		Third= enumTopIndicator.Third,
		Unspecified = enumTopIndicator.Unspecified
	}

	/// <summary>
	/// Explicitly 0 to 3. Top is the default.
	/// </summary>
	public enum enumTopIndicator
	{
		Top = 0
		, Second = 1
		, Third = 2
		,Unspecified = 3
	}

	/// <summary>
	/// Each value equals the figure in its name, from Top5 = 5 to Top100 = 100. There is no zero
	/// member, so the default value has no name.
	/// </summary>
	public enum enumValueStatus : int
	{
		Top5 = 5
		, Top10 = 10
		, Top25 = 25
		, Top50 = 50
		, Top80 = 80
		, Top100 = 100
	}

	/// <summary>
	/// Unknown is 0 and so is the default.
	/// </summary>
	public enum enumMaritalStatus : int
	{
		Unknown = 0
		, Single = 1
		, Married = 2
		, Defacto = 3
		, Divorced = 4
		, Separated = 5
	}

	public enum enumTradeInvoiceType
	{
		Quote = 0,
		Estimate = 1,
		TaxInvoice = 2
	}

	public enum enumTradeInvoiceStatus
	{
		InProgress = 0,
		ToSend		 = 1,
		Sent = 2
	}

	/// <summary>
	/// All = -1 plus both job costing states by reference.
	/// </summary>
	public enum enumJobCostingStatusSelection
	{
		All = -1
		, Pending = enumJobCostingStatus.Pending
		, Invoiced = enumJobCostingStatus.Invoiced
	}

	/// <summary>
	/// Implicitly Pending 0 and Invoiced 1.
	/// </summary>
	public enum enumJobCostingStatus
	{
		Pending
		, Invoiced
	}

	#endregion

	#region Payroll Enums


	public enum enumPayItemAccessLevel
	{
		NotRestricted = 0,
		LevelOneRequired = 1,
		LevelTwoRequired = 2
	}


	/// <summary>
	/// Plain members are 0 to 5, then Total1 to Total9 are 100 to 108. Total1 to Total9 have the
	/// same numbers in enumPayItemGet, so a Total value converts between the two by number.
	/// </summary>
	public enum enumPayItemAdd
	{
		NotSpecified,
		GrossTaxableAmount,
		GrossTaxableAmountNotEL,
		NonTaxable,
		StandardUnitsInPay,
		HolidayGrossAmount,
		Total1 = 100,
		Total2 = 101,
		Total3 = 102,
		Total4 = 103,
		Total5 = 104,
		Total6 = 105,
		Total7 = 106,
		Total8 = 107,
		Total9 = 108
	}


	/// <summary>
	/// Plain members run 0 to 6 and Total1 to Total9 run 100 to 108. The plain names shared with
	/// enumPayItemAdd differ in number: GrossTaxableAmount is 4 here but 1 there.
	/// </summary>
	public enum enumPayItemGet
	{
		NotSpecified,
		StandardRate,
		TimeAndAHalfRate,
		DoubleTimeRate,
		GrossTaxableAmount,
		StandardUnitsInPay,
		StudentLoanAmount,
		Total1= 100,
		Total2 =101,
		Total3 =102,
		Total4 =103,
		Total5 = 104, 
		Total6 = 105,
		Total7 = 106,
		Total8 = 107,
		Total9 = 108
	}

	/// <summary>
	/// Three blocks: 0 to 6 implicitly, 50 to 57, then 80 and 81.
	/// </summary>
	public enum enumPayItemCalcMethod
	{
		PayQuantityAndRate,
		HolidayPayCalc,
		SickPayCalc,
		BereavementPayCalc,
		LongServicePayCalc,
		AlternateDayWorkedCalc,
		AlternateDayTakenCalc,

		/// <summary>
		/// The explicit 50 restarts numbering, so the members before it keep their implicit 0 to 6.
		/// </summary>
		PayeCalc = 50,
		ChildSupportCalc = 51,
		KiwiSaverCalc = 52,
		OtherSuperCalc = 53,
		IRDArrearsCalc = 54,
		SchedularPaymentCalc = 55,
		StudentLoanCommissioner = 56,
		StudentLoanBorrower = 57,

		DeductQuantityAndRate = 80,

		NetPay = 81
	}


	public enum enumPayFullTimePartTime
	{
		FullTime
		,PartTime
	}

	public enum enumPayPermanentCasual
	{
		Permanent
		,Casual
	}

	public enum enumPaySalaryWage
	{
		Salary
		, Wages
	}

	public enum enumPayUnit
	{
		Hours
		,Units
	}

	/// <summary>
	/// Explicitly 0 to 2. NotAnExtraPay is the default.
	/// </summary>
	public enum enumPayExtraIndicator
	{
		NotAnExtraPay = 0
		,ExtraPayNormal = 1
		,ExtraPayRedundancyOrRetiement = 2
	}

	#endregion


	#region Payment Enums

	/// <summary>
	/// Unknown is implicitly 0; the named methods run 1 to 9.
	/// </summary>
	public enum enumPaymentMethod
	{
		Unknown
		, Cash = 1
		, Cheque = 2
		, EFTPOS = 3
		, Mastercard = 4
		, Visa = 5
		, Amex = 6
		, Diners = 7
		, DirectCredit = 8
		, OnlineCreditCard = 9
	}

	/// <summary>
	/// For the names it shares with enumPaymentMethod, it uses the same numbers, and it leaves out
	/// 2, 8 and 9. A value here therefore casts to enumPaymentMethod with its name kept.
	/// </summary>
	public enum enumSecondaryPaymentMethod
	{
		Unknown
		, Cash = 1
		, EFTPOS = 3
		, Mastercard = 4
		, Visa = 5
		, Amex = 6
		, Diners = 7
	}

	public enum enumPointsType
	{
		ClientPoints = 0
		, Promotional = 1
	}

	/// <summary>
	/// Values are 0, 200, 300 and 400; nothing uses 100.
	/// </summary>
	public enum enumPaymentAction
	{
		Reinvest = 0
		, TransferAccount = 200
		, DirectCredit = 300
		, DirectDebit = 400
	}
	#endregion

	#region Truck Enums

	/// <summary>
	/// Consecutive from 0 to 9.
	/// </summary>
	public enum enumTruckType
	{
		Truck = 0
		, PrimaryMover = 1
		, Trailer = 2
		, Car = 3
		, ForkliftMHNew = 4
		, ForkliftMHUsed = 5
		, ForkliftRental = 6
		, Utility = 7
		, Van = 8
		, Other = 9
	}

	/// <summary>
	/// NotApplicable is 0 and so is the default.
	/// </summary>
	public enum enumMastType
	{
		NotApplicable = 0
		, TwoStagePartFL = 1
		, TwoStageFFL = 2
		, ThreeStageFFL = 3
		, FourStageFFL = 4
	}

	public enum enumSteeringType
	{
		NotApplicable = 0
		, Manual = 1
		, Hydrostatic = 2
		, Electric = 3
		, PowerAssisted = 4
	}

	/// <summary>
	/// Unknown is 0 and so is the default.
	/// </summary>
	public enum enumTyreType
	{
		Unknown = 0
		, Pneumatic = 1
		, PunctureProof = 2
		, Solid = 3
	}

	/// <summary>
	/// All = -1 plus In and Out by reference.
	/// </summary>
	public enum enumTruckInOutSelection
	{
		All = -1
		, In = enumTruckInOut.In
		, Out = enumTruckInOut.Out
	}

	public enum enumTruckInOut
	{
		In,
		Out
	}
	#endregion


	#region Validation

	public enum enumWatermarkPrintOption
	{
		NonePrePrintedPaper = 0
		, PrintWatermarkIfAvaiable = 1
	}
	#endregion


	#region Stock Valuation
	/// <summary>
	/// Explicitly 0 to 3.
	/// </summary>
	public enum enumStockMarginReportCostMethod
	{
		LastPurchaseCost = 0
		, BranchAverageCost = 1
		, RebateAdjustedStockCost = 2
		, RebateAdjustedBranchAverageCost = 3
	}
	#endregion

	public enum enumNationalBuyPriceOnlyCalculationType
	{
		MultiplyBuyPriceByTwo = 0
		, UseHighModeDiscountPercentToCalculatePrice = 1
	}

	/// <summary>
	/// Explicitly 0 to 5. The first member is the default.
	/// </summary>
	public enum enumNonContractDefaultBuyPriceMethod
	{
		Lower_of_Standard_Negotiated_IfZero_Purchased_Received = 0,
		Purchased = 1,
		First_NonZero_of_Purchased_Received = 2,
		First_NonZero_of_Negotiated_Purchased = 3,
		First_NonZero_of_Negotiated_Purchased_Received = 4,
		First_NonZero_of_Purchased_Standard = 5
	}
}
