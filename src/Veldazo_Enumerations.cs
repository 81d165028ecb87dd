/*
 * Declares integer-backed enums for general ledger, fixed assets, accounts, cash book, lending,
 * contact points, fleet and advertising, with no methods or state. Many come in pairs: a base enum
 * and a Selection or Selector twin that repeats its members with the same values and adds All,
 * usually -1, for filtering. A few twins add combination members or drop some. Values are mostly
 * explicit and often spaced by 10, 50 or 100, which leaves room to insert members without
 * renumbering the rest.
 */
namespace Veldazo {
	/// <summary>
	/// Groups fall into value bands: trading below 90, profit and loss from 90 to 140, and balance
	/// sheet at 200 and above. The selector values 0, 100 and 200 in the next enum coincide with
	/// TradingRevenue, PAndLExpense and BalanceSheetAssetsAndLiability, while its Clearing (300)
	/// matches no group here.
	/// </summary>
	public enum enumGeneralLedgerAccountGroup{
		TradingRevenue = 0,
		TradingVariableExpense = 50,
		PAndLSundryIncome = 90,
		PAndLExpense = 100,
		PAndLDepreciation = 110,
		PAndLOwners = 120,
		PAndLNonTaxable = 130,
		PAndLTax = 140,
		BalanceSheetAssetsAndLiability = 200,
		BalanceSheetShareholderEquity = 250
	}

	public enum enumGeneralLedgerAccountGroupSelector{
		All          			=          (-1),
		Income       			=            0,
		Expense      			=          100,
		BalanceSheet 			=          200,
		Clearing				=			300
	}

	public enum enumGeneralLedgerInputIndicator {
		Allowed			=	0,
		Control			=	100
	}

	/// <summary>
	/// Uses the same values as enumGeneralLedgerInputIndicator plus All = -1, so a cast between the
	/// two keeps its meaning for Allowed and Control.
	/// </summary>
	public enum enumGeneralLedgerInputIndicatorSelector {
		All			=	(-1),
		Allowed		=		0,
		Control		=		100
	}

	public enum enumConsignmentNoteStatus{
		Pending = 0,
		InTransit = 1,
		DeliveredNoBillingLines = 2,
		DeliveredBillingLines = 3,
		Invoiced = 4
	}

	/// <summary>
	/// NotInvoiced (5) has no member in enumConsignmentNoteStatus, so casting that case back to a
	/// status yields an unnamed enum value.
	/// </summary>
	public enum enumConsignmentNoteStatusSelection{
		All = -1,
		Pending	= 0,
		InTransit = 1,
		DeliveredNoBillingLines = 2,
		DeliveredBillingLines = 3,
		Invoiced = 4,
		NotInvoiced = 5
	}

	/// <summary>
	/// No member has an explicit value, so they number 0 to 13 in declaration order. Inserting or
	/// reordering members shifts the integer of every later one, which would change what any stored
	/// or compared number refers to.
	/// </summary>
	public enum enumGeneralLedgerReportCommandType{
		Accumulate,
		PrintHeadingLine,
		PrintSelection,
		PrintTotal,
		BeginBranchLoop,
		EndBranchLoop,
		PrintHeadingLinePageBreakBefore,
		PrintHeadingSelectionTotal,
		PrintHeadingSelection,
		AccumulatePrintAsDetailLine,
		PrintTotalAsDetailLine,
		SetComparativeTotal,
		PrintComparativeTotal,
		ClearTotal
	}

	public enum enumGeneralLedgerJournalInstigator{
		GeneralLedger = 0,
		CashBook = 1,
		Accounts = 2,
		Stock = 3,
		FixedAsset = 4,
		PayableBatch = 5
	}

	public enum enumGeneralLedgerJournalInstigatorSelector{
		All = -1,
		GeneralLedger = 0,
		CashBook = 1,
		Accounts = 2,
		Stock = 3,
		FixedAsset = 4,
		PayableBatch = 5
	}

	public enum enumFixedAssetGroup{
		PlantAndEquipment = 0,
		LandAndBuildings = 1,
		MotorVehicles = 2,
		Other = 3
	}

	public enum enumFixedAssetGroupSelection{
		All = -1,
		PlantAndEquipment = 0,
		LandAndBuildings = 1,
		MotorVehicles = 2,
		Other = 3
	}

	public enum enumFixedAssetStatus{
		Active = 0,
		Missing = 1,
		Disposed = 2
	}

	public enum enumFixedAssetStatusSelection{
		All	= -1,
		Active = 0,
		Missing = 1,
		Disposed = 2
	}

	public enum enumFixedAssetTransactionType{
		Purchase = 0,
		Sale = 1,
		DepreciationProvision = 2,
		PurchaseRealisation = 3,
		DepreciationProvisionRealisation = 4,
		LossOrGainOnSale = 5,
		CapitalProfitOnSale = 6
	}

	// Accounts
	public enum enumAccountInterestProfileType{
		DailyInterestOnCurrentLedger = 0
	}

	public enum enumAccountPointTransactionType{
		Manual = 0,
		AutomaticYtd = 1,
		AutomaticAdjustment = 2
	}

	public enum enumAccountTransactionInputType {
		NoRestriction = 0,
		CashBook = 100,
		Manual = 300,
		ManualAndControl = 400,
		ControlPosting = 500
	}

	/// <summary>
	/// These values are not the enumAccountTransactionInputType values: CashBookPermitted is 0,
	/// while that type's CashBook is 100. Converting between the two enums needs an explicit
	/// mapping, not a cast.
	/// </summary>
	public enum enumAccountTransactionInputTypeSelection {
		All = (-1),
		CashBookPermitted = 0,
		ManualPermitted = 1,
		ControlPostingPermitted = 2
	}

	public enum enumAccountTransactionLedger{
		Current = 100,
		Future= 200
	}

	/// <summary>
	/// All here is 0, not -1 as in most selection enums, since 0 is free beside Current (100) and
	/// Future (200); a test for All must therefore compare with 0.
	/// </summary>
	public enum enumAccountTransactionLedgerPlusAll{
		All = 0,
		Current = 100,
		Future = 200
	}

	public enum enumAccountTransactionAllocationType {
		PrimaryInitiator = 0,
		Settler = 200
	}

	public enum enumAccountTransactionAnalysis {
		Analysis1 = 0,
		Analysis2 = 100,
		Analysis3 = 200,
		CashPaymentOrReceipt = 300
	}

	// Cash Book
	public enum enumCashBookTillClosureType {
		CashAndCheque = 0,
		EFTPOS = 1,
		Amex = 2,
		DirectCredit = 3
	}

	public enum enumCashBookStatementTransactionBankTransactionType {
		Deposit = 0,
		Cheque = 1,
		DirectDebit = 2,
		EFTPOS = 3,
		ATM = 4,
		DirectCredit = 5,
		AutoPayment = 6,
		SocialWelfare = 7,
		MoneyMarket = 8,
		ForeignExchange = 9,
		TransferIn = 10,
		TransferOut = 11,
		BankFee = 12,
		DebitInterest = 13
	}

	public enum enumCashBookStatementTransactionBankTransactionTypeSelector {
		All = (-1),
		Deposit = 0,
		Cheque = 1,
		DirectDebit = 2,
		EFTPOS = 3,
		ATM = 4,
		DirectCredit = 5,
		AutoPayment = 6,
		SocialWelfare = 7,
		MoneyMarket = 8,
		ForeignExchange = 9,
		TransferIn = 10,
		TransferOut = 11,
		BankFee = 12,
		DebitInterest = 13
	}

	public enum enumCashBookStatementTransactionSource {
		Manual = 0,
		Download = 1
	}

	/// <summary>
	/// Statuses rise 100, 200, 300 in the order entered, presented, reconciled, so numeric
	/// comparison follows that same order.
	/// </summary>
	public enum enumCashBookStatementTransactionStatus {
		Entered = 100,
		Presented = 200,
		Reconciled = 300
	}

	public enum enumCashBookBankAccountImportFormat {
		ASBCsv = 0,
		NATAsclib = 1,
		NATCsvObsoleteOct12 = 2,
		ANZCsv = 3,
		WSTCsv = 4,
		BNZGiftsbtr = 5,
		ASBCsvb = 6,
		BNZCsv = 7,
		WSTDeskbank = 8,
		NAB = 9,
		ANZDirect = 10,
		BNZCsvFromMar15 = 11
	}

	// General Ledger
	public enum enumBudgetType {
		BranchSalesTarget = 0,
		GeneralLedgerBudget = 1,
		GeneralLedgerForecast = 2,
		SalesRepBudget = 3
  }

	public enum enumEntityType {
		Individual = 0,
		Organisation = 1
	}

	public enum enumGender {
		Male = 0,
		Female = 100,
		Unknown = 200
	}

	/// <summary>
	/// Past-due members carry their day count as their value, 30 to 150. Values rise from UpToDate
	/// (0) and PrePaid (10) through the past-due periods.
	/// </summary>
	public enum enumAccountOverdueStatus{
		UpToDate = 0,
		PrePaid = 10,
		PastDue30 = 30,
		PastDue60 = 60,
		PastDue90 = 90,
		PastDue120 = 120,
		PastDue150 = 150
	}

	/// <summary>
	/// Unlike enumAccountOverdueStatus above, these values are small counts rather than day values:
	/// None is -1, AnyOverdue is 0, then 1 to 4.
	/// </summary>
	public enum enumAccountOverdueSelection{
		None = (-1),
		AnyOverdue = 0,
		OverdueOneOnly = 1,
		OverdueTwoOrMore = 2,
		OverdueThreeOrMore = 3,
		OverdueFourOrMore = 4
	}

	public enum enumAccumulationType{
		YearCompounded = 0,
		MonthSales = 1
	}

	public enum enumAccumulationTypeSelection{
		All 			=	-1,
		YearCompounded	=	0,
		MonthSales		=	1
	}

	public enum enumAccountActivity{
		NeverTraded = 0,
		NoneInAYear = 1,
		NoneIn3Mths = 2,
		Down = 3,
		Up = 4,
		Similar = 5
	}

	public enum enumAccountActivitySelection{
		All 			= (-1),
		NeverTraded		=	0,
		NoneInAYear		= 	1,
		NoneIn3Mths		=	2,
		Down 			=	3,
		Up				= 	4,
		Similar			= 	5
	}

	public enum enumAccountAge{
		NewAccount = 0,
		Anniversary3Month = 50,
		Anniversary6Month = 100,
		Anniversary9Month = 125,
		AnniversaryYear	= 150,
		Current	= 200,
		NearMaturity = 250,
		RecentlyClosed = 300,
		Closed = 350
	}

	/// <summary>
	/// This selection does not mirror enumAccountAge member for member. Anniversary90Day reuses 50,
	/// the value of Anniversary3Month, and no selection member exists for 100, 125 or Closed (350).
	/// </summary>
	public enum enumAccountAgeSelection{
		All							= (-1),
		NewAccount					= 0,
		Anniversary90Day			= 50,
		AnniversaryYear				= 150,
		Current						= 200,
		NearMaturity				= 250,
		RecentlyClosed				= 300
	}

	/// <summary>
	/// All (400) is a member of the type itself rather than a -1 selector. The first three values
	/// match enumAssociatedEntityType: Primary 0, Joint 100, Guarantor 200.
	/// </summary>
	public enum enumAccountEntityMarketingType{
		Primary = 0,
		Joint = 100,
		Guarantor = 200,
		Borrowers = 300,
		All	= 400
	}

	public enum enumAccountImpairmentStatus{
		OK = 0,					// Good loans.
		PastDueNotImpaired = 10,// 30-90 days past due, still pays interest.
		Restructured = 20,		// A loan that has been renegotiated due to signs of deteriorating credit.
		SpecificImpairedAllowance = 30,// An amount has been set aside for the difference between the book value and the net realisable value of collateral for a particular loan.
		AssetAcquired = 40		// When a debt is in default a debt workout plan is put in place and a borrowers assets, such as property are often acquired in an attempt to recover debt.
	}

	/// <summary>
	/// Values rise as the rating worsens, from Excellent (10) to VeryBad (90), and Unknown sits at
	/// 0 below every rated value.
	/// </summary>
	public enum enumCreditRating {
		Unknown = 0,
		Excellent = 10,
		Good = 20,
		Average = 40,
		Poor = 50,
		Bad = 70,
		VeryBad = 90
	}

	public enum enumCreditRatingSelection {
		All = (-1),
		Unknown = 0,
		Excellent = 10,
		Good = 20,
		Average = 40,
		Poor = 50,
		Bad = 70,
		VeryBad = 90
	}

	/// <summary>
	/// Fax (200) and Email (300) match enumContactPointType, but FTP is 400 here and 500 there, so
	/// a cast between the two enums does not hold for FTP.
	/// </summary>
	public enum enumCommunicationTransportMethod {
		None = 0,
		Print = 100,
		Fax = 200,
		Email = 300,
		FTP = 400
	}

	// Contact Point

	public enum enumContactPointType {
		Address = 100,
		Fax = 200,
		Email = 300,
		Phone = 400,
		FTP = 500,
		External = 600,
		Other = 900
	}

	/// <summary>
	/// Adds FaxOrEmail (1000) and FtpFaxOrEmail (1100), values beyond every single contact type,
	/// and has no member for External (600) from enumContactPointType.
	/// </summary>
	public enum enumContactPointTypeSelection {
		All				= (-1),
		Address			= 	100,
		Fax				= 	200,
		Email			= 	300,
		Phone			=	400,
		FTP				=	500,
		Other			=	900,
		FaxOrEmail		= 	1000,
		FtpFaxOrEmail	=   1100
	}

	public enum enumAddressStatus {
		Unknown = 0,
		OwnerMortgaged = 1,
		OwnerUnencumbered = 2,
		Renting = 3,
		Boarding = 4,
		Other = 5
	}

	public enum enumAddressStatusSelection {
		All = (-1),
		Unknown = 0,
		OwnerMortgaged = 1,
		OwnerUnencumbered = 2,
		Renting = 3,
		Boarding = 4,
		Other = 5
	}

	// New Account Wizard

	public enum enumAssociatedEntityType {
		Primary = 0,
		Joint = 100,
		Guarantor = 200
	}

	public enum enumAccountVariableFieldRebateMethod {
		None = 0,
		YesActuarial = 1
	}

	public enum enumEntityAccountSelection{
		AllAccounts = 0,
		CurrentAccounts = 1,
		PastAccounts = 2,
		NoAccounts = 3
	}

	public enum enumAccountVariableFieldType {
		InitialAmount = 0,
		RefinanceAmount = 50,
		DepositAmount = 100,
		OtherCharge = 200,
		FinanceChargeNotAmortised = 250,
		FinanceCharge = 300,
		MaintenanceAmount = 350,
		Interest = 400
	}

	// Fixed Loan
	public enum enumFixedLoanEarlyTerminationMethod {
		None = 0,
		ChurnMethod = 1
	}

	public enum enumCollateralRegister {
		None = 0,
		PPSR = 100
	}

	public enum enumCollateralType {
		MotorVehicle = 0,
		Land = 100,
		AAPP = 200,
		GoodsOther = 300
	}

	public enum enumDepreciationMethod {
		DiminishingValue = 0,
		StraightLine = 1
	}

	public enum enumClientPreviousLoans {
		Unknown = 0,
		Refinance = 10,
		NewBorrower = 100,
		PreviousClient = 200
	}

	/// <summary>
	/// Values rise with the length of the period, from Daily 0 to Yearly 800. Each end-of-period
	/// variant sits 50 above its base: EndOfEachMonth is 450 after Monthly 400, and
	/// EndOfEachQuarter is 650 after Quarterly 600.
	/// </summary>
	public enum enumFrequency {
		Daily = 0,
		Weekly = 100,
		Fortnightly	= 200,
		FourWeekly = 300,
		Monthly	= 400,
		EndOfEachMonth = 450,
		TwoMonthly = 500,
		Quarterly = 600,
		EndOfEachQuarter = 650,
		SixMonthly = 700,
		Yearly = 800
	}

	// Fleet
	public enum enumBrakeType {
		NotApplicable = 0,
		Mechanical = 1,
		Hydraulic = 2,
		Air = 3,
		PowerAssisted = 4
	}

	public enum enumChargerType {
		NotApplicable = 0,
		SinglePhase = 1,
		ThreePhase = 2
	}

	public enum enumDriveControlType {
		Unknown = 0,
		TorqueConverter = 1,
		SCRControl = 2,
		TransistorControl = 3
	}

	public enum enumDriveChainType {
		NotApplicable = 0,
		Clutch = 1,
		ResistanceControl = 2
	}

	public enum enumFireBrigadeStatus {
		ChiefFireOfficer = 0,
		DeputyChiefFireOfficer = 1,
		SeniorStationOfficer = 2,
		StationOfficer = 3,
		SeniorFirefighter = 4,
		QualifiedFirefighter = 5,
		Firefighter = 6,
		RecruitFirefighter = 7
	}

	public enum enumFleetServiceType {
		No = 0,
		A = 1,
		B = 2,
		C = 3,
		D = 4
	}

	/// <summary>
	/// Declared before its base enumFuelType, but with the same values plus All = -1.
	/// </summary>
	public enum enumFuelTypeSelection {
		All = (-1),
		Diesel = 0,
		Electric = 1,
		Hybrid = 2,
		LPG = 3,
		Petrol = 4,
		Dual = 5
	}

	public enum enumFuelType {
		Diesel = 0,
		Electric = 1,
		Hybrid = 2,
		LPG = 3,
		Petrol = 4,
		Dual = 5
	}

	// Advertising

	public enum enumContractSpotAiredStatus {
		/// <summary>
		/// Played is 100, and every skip reason lies between 200 and 299, with SkippedUnknownError
		/// at the top of that range, so new skip reasons fit between 207 and 299.
		/// </summary>
		Unknown = 0,
		Played = 100,
		SkippedOverfill = 200,
		SkippedResync = 201,
		SkippedUser = 202,
		SkippedStartTimeOutdated = 203,
		SkippedAudioServerRestart = 204,
		SkippedAudioPlaybackError = 205,
		SkippedAudioBeingRecorded = 206,
		SkippedAudioNotFound = 207,
		SkippedUnknownError = 299
	}

	public enum enumContractInvoiceStatus {
		NoneInvoiced = 0,
		PartInvoiced = 100,
		AllInvoiced = 200
	}

	public enum enumContractSpotLineType {
		Any = 0 ,
		// *** Don't reorder these *** //
		First = 1,
		Last = 2,
		TopAndTail = 3,
		Second = 4,
		Third = 5,
		Xover = 6,
		Trailer = 7,
		TopAndNext = 8
	}

	/// <summary>
	/// Stages rise in steps of 100 from Proposal (0) to AllApproved (700), so numeric comparison
	/// follows the order the stages are listed in. The selection enum below repeats them with All =
	/// -1.
	/// </summary>
	public enum enumContractStatus {
		Proposal = 0,
		DebtorApprovalRequired = 100,
		AvailsApprovalRequired = 200,
		RateApprovalRequired = 300,
		BriefRequired = 400,
		CreativeApprovalRequired = 500,
		AudioApprovalRequired = 600,
		AllApproved = 700
	}

	public enum enumContractStatusSelection {
		All = (-1),
		Proposal = 0,
		DebtorApprovalRequired = 100,
		AvailsApprovalRequired = 200,
		RateApprovalRequired = 300,
		BriefRequired = 400,
		CreativeApprovalRequired = 500,
		AudioApprovalRequired = 600,
		AllApproved	= 700
	}

	public enum enumCartType {
		Local = 0,
		National = 1,
		Agency = 2
	}
}
