/*
 * Keeps a process-wide, lazily loaded cache of reference data for the active channel and venue:
 * venues, rooms, room types, products, product types, referrals, text lists, rate names and
 * countries. Each cache getter asks the LITE2WEB service object on SdlDefault.AppConfig for a byte
 * array and deserializes it with BinaryFormatter through SdlDefault.SdlDataBinder. A field stays
 * null until a load succeeds, so a failed load is retried on the next read. The Reload methods and
 * SetActiveVenue clear fields and read the getters again to refill them. Lookup helpers scan these
 * arrays linearly, and the tax and levy helpers combine product, product type and venue settings.
 * The long run of settings properties stores each value on the active venue for lite channels and
 * on the active channel otherwise, or always on the venue for venue-only values.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// Static holder with no instance state: every member reads or writes static fields or
	/// SdlDefault.AppConfig, so all callers in the process share one cache and one active user.
	/// </summary>
	class SdlCache
	{
		/// <summary>
		/// Backing field for ActiveUser; null means no user is signed in.
		/// </summary>
		private static SdlUser mActiveUser = null;
		public static SdlUser ActiveUser
		{
			get
			{
				return mActiveUser;
			}
			// Stores the new user first, then cleans up on the server for that user's ID;
			// assigning null only clears the field and makes no service call.
			set
			{
				mActiveUser = value;
				if (mActiveUser != null)
					SdlDefault.AppConfig.LITE2WEB.RemoveUserReservationExist(mActiveUser.UserID); //remove any reservations we might have left behind
				
			}
		}
		/// <summary>
		/// Cached venue list. For a lite channel it holds exactly one element, the active venue;
		/// otherwise it holds every venue of the channel.
		/// </summary>
		private static SdlVenue[] mVenues = null;
		public static SdlVenue[] Venues
		{
			get
			{
				// The load runs only while the field is null. If the service call returns false,
				// the field stays null, the getter returns null, and the next read tries again.
				if (mVenues == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					//get venues from web service
					if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					{
						// Lite channels load only the active venue by ActiveVenueID. The payload
						// is a single serialized SdlVenue, not an array, so it is wrapped into a
						// one-element array below.
						if (SdlDefault.AppConfig.LITE2WEB.LoadVenue(SdlDefault.AppConfig.ActiveVenueID, ref barr))
						{
							mStream = new MemoryStream(barr);
							formatter = new BinaryFormatter();
							// The binder is set before Deserialize so the formatter resolves the
							// serialized type names through SdlDefault.SdlDataBinder. Every loader
							// in this class follows the same order.
							formatter.Binder = new SdlDefault.SdlDataBinder();
							mVenues = new SdlVenue[1];
							mVenues[0] = (SdlVenue)formatter.Deserialize(mStream);
							mStream.Close();
						}
					}
					else
					{
						// Non-lite channels load all venues for ChannelID. Here the payload is
						// already an SdlVenue array, so it is cast directly.
						if (SdlDefault.AppConfig.LITE2WEB.LoadChannelVenues(SdlDefault.AppConfig.ChannelID, ref barr))
						{
							mStream = new MemoryStream(barr);
							formatter = new BinaryFormatter();
							formatter.Binder = new SdlDefault.SdlDataBinder();
							mVenues = (SdlVenue[])formatter.Deserialize(mStream);
							mStream.Close();
						}
					}
				}
				return mVenues;
			}
		}

		/// <summary>
		/// Rooms are always loaded by ActiveVenueID, whatever the channel kind. They are cleared
		/// and refetched when SetActiveVenue switches venue on a non-lite channel.
		/// </summary>
		private static SdlRoom[] mRooms = null;
		public static SdlRoom[] Rooms
		{
			get
			{
				if (mRooms == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					if (SdlDefault.AppConfig.LITE2WEB.LoadRooms(SdlDefault.AppConfig.ActiveVenueID, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mRooms = (SdlRoom[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mRooms;
			}
		}

		/// <summary>
		/// Room types follow the same venue-keyed lazy load as Rooms. GetRoomTypeName and
		/// GetRoomTypeDescription match against their ProductTypeID.
		/// </summary>
		private static SdlRoomType[] mRoomTypes = null;
		public static SdlRoomType[] RoomTypes
		{
			get
			{
				if (mRoomTypes == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					if (SdlDefault.AppConfig.LITE2WEB.LoadRoomTypes(SdlDefault.AppConfig.ActiveVenueID, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mRoomTypes = (SdlRoomType[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mRoomTypes;
			}
		}

		/// <summary>
		/// Products are cached once per load and are the first lookup step in GetProductTaxed and
		/// both levy helpers.
		/// </summary>
		private static SdlProduct[] mProducts = null;
		public static SdlProduct[] Products
		{
			get
			{
				if (mProducts == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					// Products are requested by ChannelID plus a venue filter: ActiveVenueID on a
					// lite channel, or -1 on other channels. The same filter expression is reused
					// by ProductTypes, Referrals and the three text lists.
					if (SdlDefault.AppConfig.LITE2WEB.LoadProducts(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel?SdlDefault.AppConfig.ActiveVenueID:-1, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mProducts = (SdlProduct[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mProducts;
			}
		}

		/// <summary>
		/// Maps a room's display text to its product ID. Both sides are trimmed before an exact,
		/// case-sensitive comparison, so "Deluxe " matches a room named "Deluxe". The first match
		/// wins, and -1 is returned for a null or empty input, a failed room load, or no match.
		/// </summary>
		public static int GetProductID(String pRoom)
		{
			// Guards the Trim call below against a null argument.
			if (String.IsNullOrEmpty(pRoom))
				return -1;

			// Reading Rooms may trigger the service load. The loop then reads the property again,
			// which returns the same cached array.
			if (Rooms != null)
			{
				foreach (SdlRoom room in Rooms)
				{
					if (pRoom.Trim() == room.ProductName.Trim())
						return room.ProductID;
				}
			}
			return -1;
		}

		/// <summary>
		/// Despite the method name, the result is the matching product's Code field. It returns an
		/// empty string when products could not be loaded or no ProductID matches.
		/// </summary>
		public static String GetProductName(int pProductID)
		{
			String retval = "";
			if (Products != null)
			{
				foreach (SdlProduct prod in Products)
				{
					if (prod.ProductID == pProductID)
					{
						retval = prod.Code;
						break;
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Looks up a room type by ProductTypeID and returns its ProductTypeName. The first match
		/// wins, with an empty string as the fallback.
		/// </summary>
		public static String GetRoomTypeName(int pProductTypeID)
		{
			String retval = "";
			if (RoomTypes != null)
			{
				foreach (SdlRoomType prod in RoomTypes)
				{
					if (prod.ProductTypeID == pProductTypeID)
					{
						retval = prod.ProductTypeName;
						break;
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Same scan as GetRoomTypeName, but it returns ProductTypeDescription, with an empty
		/// string when nothing matches.
		/// </summary>
		public static String GetRoomTypeDescription(int pProductTypeID)
		{
			String retval = "";
			if (RoomTypes != null)
			{
				foreach (SdlRoomType prod in RoomTypes)
				{
					if (prod.ProductTypeID == pProductTypeID)
					{
						retval = prod.ProductTypeDescription;
						break;
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Reverse of GetProductID: it finds the room whose ProductID matches and returns its
		/// untrimmed ProductName, or an empty string.
		/// </summary>
		public static String GetRoomName(int pProductID)
		{
			String retval = "";
			if (Rooms != null)
			{
				foreach (SdlRoom room in Rooms)
				{
					if (room.ProductID == pProductID)
					{
						retval = room.ProductName;
						break;
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Cached product types. Unlike the other caches, an empty result makes the getter create
		/// and save a default type on the server.
		/// </summary>
		private static SdlProductType[] mProductTypes = null;
		public static SdlProductType[] ProductTypes
		{
			get
			{
				if (mProductTypes == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					// Uses the same channel/venue filter as Products so that product types line up
					// with the products they classify.
					if (SdlDefault.AppConfig.LITE2WEB.LoadProductTypes(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel?SdlDefault.AppConfig.ActiveVenueID:-1, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mProductTypes = (SdlProductType[])formatter.Deserialize(mStream);
						mStream.Close();
					}
					
					// Runs both when the service call fails and when it returns something that
					// deserializes to null. In either case the code creates a default type.
					if (mProductTypes == null)
					{
						//add these default products to all new lite channels.
						SdlProductType newObject = new SdlProductType();
						// The default is an "Extra Product" type owned by the active venue and
						// channel. It is taxed and carries neither levy, so products under it get
						// tax but no levy until this is edited.
						newObject.Type = "Extra Product";
						newObject.VenueID = SdlDefault.AppConfig.ActiveVenue.VenueID;
						newObject.ChannelID = SdlDefault.AppConfig.ActiveChannel.ChannelID;
						newObject.Taxed = true;
						newObject.Levy1Applied = false;
						newObject.Levy2Applied = false;
						// The new object is serialized with the same binder as the loads, and the
						// resulting bytes are what SaveProductType sends.
						MemoryStream mStreamp = new MemoryStream();
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						formatter.Serialize(mStreamp, newObject);
						barr = mStreamp.ToArray();
						mStreamp.Close();
						// On a successful save, ReloadProductTypes clears the field and reads this
						// getter again, so the returned array comes from the server and includes
						// the new default.
						if (SdlDefault.AppConfig.LITE2WEB.SaveProductType(barr))
						{
							ReloadProductTypes();
						}
						else
						{
							// A failed save throws out of the getter, so any caller reading
							// ProductTypes, including GetProductTaxed, must expect this exception.
							throw new Exception("Could not create default product type");
						}
					}
				}
				return mProductTypes;
			}
		}

		/// <summary>
		/// Referral list, loaded with the channel/venue filter and cached until ReloadReferrals.
		/// </summary>
		private static SdlReferral[] mReferrals = null;
		public static SdlReferral[] Referrals
		{
			get
			{
				if (mReferrals == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					if (SdlDefault.AppConfig.LITE2WEB.LoadReferrals(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel?SdlDefault.AppConfig.ActiveVenueID:-1, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mReferrals = (SdlReferral[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mReferrals;
			}
		}

		/// <summary>
		/// First contact text list, loaded through GetContactText1 with the shared filter.
		/// ContactText1Label holds its caption.
		/// </summary>
		private static SdContactText1[] mContactText1 = null;
		public static SdContactText1[] ContactText1
		{
			get
			{
				if (mContactText1 == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					if (SdlDefault.AppConfig.LITE2WEB.GetContactText1(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel?SdlDefault.AppConfig.ActiveVenueID:-1, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mContactText1 = (SdContactText1[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mContactText1;
			}
		}

		/// <summary>
		/// Second contact text list, loaded and cached the same way as ContactText1.
		/// ContactText2Label holds its caption.
		/// </summary>
		private static SdContactText2[] mContactText2 = null;
		public static SdContactText2[] ContactText2
		{
			get
			{
				if (mContactText2 == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					if (SdlDefault.AppConfig.LITE2WEB.GetContactText2(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel?SdlDefault.AppConfig.ActiveVenueID:-1, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mContactText2 = (SdContactText2[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mContactText2;
			}
		}

		/// <summary>
		/// Reservation text entries, loaded with the shared channel/venue filter and refreshed by
		/// ReloadReservationText.
		/// </summary>
		private static SdReservationText[] mReservationTexts = null;
		public static SdReservationText[] ReservationTexts
		{
			get
			{
				if (mReservationTexts == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					if (SdlDefault.AppConfig.LITE2WEB.GetReservationTexts(SdlDefault.AppConfig.ChannelID,SdlDefault.AppConfig.ActiveChannel.IsLiteChannel?SdlDefault.AppConfig.ActiveVenueID:-1, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mReservationTexts = (SdReservationText[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mReservationTexts;
			}
		}

		/// <summary>
		/// Rate names for the current venue and channel combination.
		/// </summary>
		private static SdhRateName[] mRateNames = null;
		public static SdhRateName[] RateNames
		{
			get
			{
				if (mRateNames == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
					// Unlike the other loaders, this one reads VenueID and ChannelID from the
					// ActiveVenue and ActiveChannel objects. It therefore needs ActiveVenue to be
					// set, which is why SetActiveVenue assigns the venue before refilling this
					// cache.
					if(SdlDefault.AppConfig.LITE2WEB.DownloadRates(SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID, ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mRateNames = (SdhRateName[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mRateNames;
			}
		}

		/// <summary>
		/// Country list, loaded without any channel or venue argument, so it stays the same across
		/// venue switches. GetCountryString and GetCountryID scan it.
		/// </summary>
		private static SdlCountry[] mCountries = null;
		public static SdlCountry[] Countries
		{
			get
			{
				if (mCountries == null)
				{
					Byte[] barr = null;
					MemoryStream mStream = null;
					BinaryFormatter formatter = null;
                    if (SdlDefault.AppConfig.LITE2WEB.DownloadCountries(ref barr))
					{
						mStream = new MemoryStream(barr);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						mCountries = (SdlCountry[])formatter.Deserialize(mStream);
						mStream.Close();
					}
				}
				return mCountries;
			}
		}

		/// <summary>
		/// Every Reload method uses the same two steps: null the field, then read the property so
		/// the getter refetches at once. The local variable only forces that read. If the fetch
		/// fails, the field is left null and the next read retries.
		/// </summary>
		public static void ReloadRateNames()
		{
			mRateNames = null;
			SdhRateName[] rates = RateNames; //triggers update
		}

		public static void ReloadProducts()
		{
			mProducts = null;
			SdlProduct[] prods = Products; //triggers update
		}

		/// <summary>
		/// Besides refetching, this can create and save the default product type when the server
		/// has none, and it can throw if that save fails.
		/// </summary>
		public static void ReloadProductTypes()
		{
			mProductTypes = null;
			SdlProductType[] prods = ProductTypes; //triggers update
		}

		/// <summary>
		/// Refetches rooms for the current ActiveVenueID. GetProductID and GetRoomName see the new
		/// list right after this returns.
		/// </summary>
		public static void ReloadRooms()
		{
			mRooms = null;
			SdlRoom[] prods = Rooms; //triggers update
		}

		public static void ReloadRoomTypes()
		{
			mRoomTypes = null;
			SdlRoomType[] prods = RoomTypes; //triggers update
		}

		public static void ReloadReferrals()
		{
			mReferrals = null;
			SdlReferral[] refs = Referrals; //triggers update
		}

		public static void ReloadContactText1()
		{
			mContactText1 = null;
			SdContactText1[] ct = ContactText1; //triggers update
		}

		public static void ReloadContactText2()
		{
			mContactText2 = null;
			SdContactText2[] ct = ContactText2; //triggers update
		}

		/// <summary>
		/// Refreshes the cached entries only; the four ReservationTextNLabel captions live on the
		/// venue or channel and are left as they are.
		/// </summary>
		public static void ReloadReservationText() //reservation text labels
		{
			mReservationTexts = null;
			SdReservationText[] st = ReservationTexts; //triggers update
		}

		//cached venue vars
		public static String GetVenueName(int venID)
		{
			// Scans the cached venues for venID and returns its Name. Returns an empty string if
			// the venue list failed to load or the ID is absent. For a lite channel only the
			// active venue can match.
			if (Venues != null)
			{
				foreach (SdlVenue ven in Venues)
				{
					if (ven.VenueID == venID)
					{
						return ven.Name;
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Makes venID the active venue by picking it from Venues. Nothing happens if Venues cannot
		/// be loaded, and an unknown ID leaves ActiveVenue unchanged.
		/// </summary>
		public static void SetActiveVenue(int venID)
		{
			if (Venues != null)
			{
				// A refill is needed only on a non-lite channel when a different venue was already
				// active. Lite channels hold a single venue, and a first selection has nothing
				// stale to drop.
				bool reload = false;
				try
				{
					// Any exception while checking, such as an unset channel, is swallowed,
					// leaving reload false, so the venue is still assigned without a refill.
					if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel && SdlDefault.AppConfig.ActiveVenue != null && SdlDefault.AppConfig.ActiveVenue.VenueID != venID)
						reload = true;
				}
				catch { }//ignore errors with this
				foreach (SdlVenue ven in Venues)
				{
					if (ven.VenueID == venID)
					{
						// The assignment must come before the refill below, because loaders such
						// as RateNames and the default product type creation read ActiveVenue
						// directly.
						SdlDefault.AppConfig.ActiveVenue = ven;
						break;
					}
				}
				// Only the five venue-dependent caches are cleared. Venues, countries, referrals
				// and the text lists are left as they are.
				if (reload)
				{
					mRoomTypes = null;
					mRooms = null;
					mRateNames = null;
					mProducts = null;
					mProductTypes = null;
					// Each read here refills one cleared cache at once instead of on first use.
					// Reading ProductTypes last may create the default type and may throw.
					SdlRoomType[] rtypes = RoomTypes;
					SdlRoom[] rops = Rooms;
					SdhRateName[] rn = RateNames;
					SdlProduct[] prod = Products;
					SdlProductType[] ptyp = ProductTypes;
				}
			}
		}

		/// <summary>
		/// Commission tax: no accommodation flag, no product (-1), expense type 2. The expense-type
		/// branch in GetTaxPercentage then yields TaxPercentage whenever UseTax is on.
		/// </summary>
		public static Single GetCommissionTaxPercentage()
		{
			return GetTaxPercentage(false, -1, 2);//If it is commission
		}

		/// <summary>
		/// Accommodation always takes the venue tax rate when UseTax is on. For example, with
		/// UseTax true and TaxPercentage 15 it returns 15, and with UseTax false it returns 0.
		/// </summary>
		public static Single GetAccommodationTaxPercentage()
		{
			return GetTaxPercentage(true, -1, -1);
		}

		/// <summary>
		/// Pulls the three deciding values from the transaction; pTran must not be null.
		/// </summary>
		public static Single GetTaxPercentage(SdlTransaction pTran)
		{
			return GetTaxPercentage(pTran.IsAccommodation,pTran.ProductID,pTran.ExpenseTypeID);
		}
		
		/// <summary>
		/// Returns either the venue's full TaxPercentage or 0, never a partial rate. The first
		/// matching rule decides: accommodation, product -2, expense type 14, expense type 2, then
		/// the product's own taxed flag.
		/// </summary>
		private static Single GetTaxPercentage(bool pIsAccommodation, int pProductID, int pExpenseTypeID)
		{
			// UseTax overrides every rule below, so even accommodation pays 0 when it is off.
			if (!UseTax)
				return (float)0.00;//if Using tax is false means no tax should per applied
			// Defaults to no tax. A product ID of 0 or -1 with any other expense type falls
			// through every branch and returns 0.
			bool DoTaxCalc = false;
			if (pIsAccommodation)//if Accommodation tax, then yes
				DoTaxCalc = true;
			else if (pProductID == -2) //tax should always be auto calcd
				DoTaxCalc = true;
			else if(pExpenseTypeID == 14)
				DoTaxCalc = true;
			else if (pExpenseTypeID == 2)//If it is commission
				DoTaxCalc = true;
			else if (pProductID > 0)
				DoTaxCalc = GetProductTaxed(pProductID);

			// Example: product 7 whose product type has Taxed false yields 0, while the same
			// product with expense type 14 yields TaxPercentage because that branch is checked
			// first.
			if (DoTaxCalc)
			    return TaxPercentage;
			else
				return (float)0.00;
		}
		
		/// <summary>
		/// Decides whether a product is taxed through its product type. Products are matched by
		/// ProductID, then types by ProductTypeID, and the first match on each level decides.
		/// </summary>
		public static bool GetProductTaxed(int pProductID)
		{
			// UseTax is the fallback whenever no product or type matches, including IDs of 0 or
			// -1, a failed load, or a product whose type is missing.
			bool retval = UseTax; //Changed to be dependant on global config for taxed on otherwise set prod type tax for product
			// Reading ProductTypes inside the loop can trigger default-type creation and may throw
			// if that save fails.
			if (pProductID > 0)
			{
				if (Products != null)
				{
					foreach (SdlProduct prod in Products)
					{
						if (prod.ProductID == pProductID)
						{
							if (ProductTypes != null)
							{
								foreach (SdlProductType ptyp in ProductTypes)
								{
									if (ptyp.ProductTypeID == prod.ProductTypeID)
									{
										retval = ptyp.Taxed;
										break;
									}
								}
							}
							// Leaves the product loop after the first matching product, whether or
							// not a type was found for it.
							break;
						}
					}
				}
			}
			else if (pProductID == -2) //Tax is always taxed
				retval = true;

			return retval;
		}

		/// <summary>
		/// Says whether levy 1 applies to a product. Unlike GetProductTaxed, every miss returns
		/// false: a blank Levy1Name, a non-positive ID, an unknown product or a missing type.
		/// </summary>
		public static bool GetLevy1Applied(int pProductID)
		{
			//we need to return false if name is empty else we should not calc
			if (String.IsNullOrEmpty(Levy1Name))
				return false;

			// Non-positive IDs, including -2, never carry a levy here.
			if (pProductID > 0)
			{
				if (Products != null)
				{
					foreach (SdlProduct prod in Products)
					{
						if (prod.ProductID == pProductID)
						{
							if (ProductTypes != null)
							{
								foreach (SdlProductType ptyp in ProductTypes)
								{
									// Returns from inside both loops, so the first product type
									// with the product's ProductTypeID decides.
									if (ptyp.ProductTypeID == prod.ProductTypeID)
										return ptyp.Levy1Applied;
								}
							}
							break;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Mirror of GetLevy1Applied that is gated by Levy2Name and reads the type's Levy2Applied
		/// flag.
		/// </summary>
		public static bool GetLevy2Applied(int pProductID)
		{
			//we need to return false if name is empty else we should not calc
			if (String.IsNullOrEmpty(Levy2Name))
				return false;

			if (pProductID > 0)
			{
				if (Products != null)
				{
					foreach (SdlProduct prod in Products)
					{
						if (prod.ProductID == pProductID)
						{
							if (ProductTypes != null)
							{
								foreach (SdlProductType ptyp in ProductTypes)
								{
									if (ptyp.ProductTypeID == prod.ProductTypeID)
										return ptyp.Levy2Applied;
								}
							}
							break;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the name of the first country with a matching ID, or an empty string if
		/// countries could not be loaded or none match.
		/// </summary>
		public static String GetCountryString(int pCountryID)
		{
			if (Countries == null)
				return "";
			foreach (var country in Countries)
			{
				if (country.ID == pCountryID)
					return country.Name;
			}
			return "";
		}

		/// <summary>
		/// Inverse of GetCountryString. The name comparison is exact and case-sensitive with no
		/// trimming, and the result is -1 for a failed load or no match.
		/// </summary>
		public static int GetCountryID(String pCountry)
		{
			if (Countries == null)
				return -1;
			foreach (var country in Countries)
			{
				if (country.Name == pCountry)
					return country.ID;
			}
			return -1;
		}

		/**start all active venue specific vars*/
		//computed
		public static int DefaultRateNameID
		{	
			// Always stored on the active venue, whatever the channel kind.
			get
			{
				return SdlDefault.AppConfig.ActiveVenue.DefaultRateNameID;
			}
			set
			{
				SdlDefault.AppConfig.ActiveVenue.DefaultRateNameID = value;
			}
		}

		//arrive Time
		public static String TimeArrive
		{
			// Like most properties below, it reads and writes the venue for a lite channel and the
			// channel otherwise. A value set under one mode is therefore not visible after
			// ActiveChannel changes kind.
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.TimeArrive;
				else
					return SdlDefault.AppConfig.ActiveChannel.TimeArrive;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.TimeArrive = value;
				else
					SdlDefault.AppConfig.ActiveChannel.TimeArrive = value;
			}
		}
		//depart Time
		public static String TimeDepart
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.TimeDepart;
				else
					return SdlDefault.AppConfig.ActiveChannel.TimeDepart;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.TimeDepart = value;
				else
					SdlDefault.AppConfig.ActiveChannel.TimeDepart = value;
			}
		}

		/// <summary>
		/// Captions for the four reservation text fields, routed by channel kind. They are separate
		/// from the ReservationTexts entries loaded above.
		/// </summary>
		public static String ReservationText1Label
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ReservationText1;
				else
					return SdlDefault.AppConfig.ActiveChannel.ReservationText1;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ReservationText1 = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ReservationText1 = value;
			}
		}

		public static String ReservationText2Label
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ReservationText2;
				else
					return SdlDefault.AppConfig.ActiveChannel.ReservationText2;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ReservationText2 = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ReservationText2 = value;
			}
		}

		public static String ReservationText3Label
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ReservationText3;
				else
					return SdlDefault.AppConfig.ActiveChannel.ReservationText3;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ReservationText3 = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ReservationText3 = value;
			}
		}

		public static String ReservationText4Label
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ReservationText4;
				else
					return SdlDefault.AppConfig.ActiveChannel.ReservationText4;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ReservationText4 = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ReservationText4 = value;
			}
		}

		public static String Child1Label
		{
			get
			{
				// The child captions always live on the venue. A null or empty stored text reads
				// back as "Child1", "Child2" or "Child3", but the setter stores exactly what it is
				// given, empty included.
				String value = SdlDefault.AppConfig.ActiveVenue.Child1Text;
				if (String.IsNullOrEmpty(value))
					return "Child1";
				else
					return value;
			}
			set { SdlDefault.AppConfig.ActiveVenue.Child1Text = value; }
		}

		public static String Child2Label
		{
			get
			{
				String value = SdlDefault.AppConfig.ActiveVenue.Child2Text;
				if (String.IsNullOrEmpty(value))
					return "Child2";
				else
					return value;
			}
			set { SdlDefault.AppConfig.ActiveVenue.Child2Text = value; }
		}

		public static String Child3Label
		{
			get
			{
				String value = SdlDefault.AppConfig.ActiveVenue.Child3Text;
				if (String.IsNullOrEmpty(value))
					return "Child3";
				else
					return value;
			}
			set { SdlDefault.AppConfig.ActiveVenue.Child3Text = value; }
		}

		/// <summary>
		/// Captions for the ContactText1 and ContactText2 lists, stored on the venue or channel by
		/// channel kind.
		/// </summary>
		public static String ContactText1Label
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ContactText1Label;
				else
					return SdlDefault.AppConfig.ActiveChannel.ContactText1Label;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ContactText1Label = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ContactText1Label = value;
			}
		}

		public static String ContactText2Label
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ContactText2Label;
				else
					return SdlDefault.AppConfig.ActiveChannel.ContactText2Label;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ContactText2Label = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ContactText2Label = value;
			}
		}

		/// <summary>
		/// Master tax switch, read first by GetTaxPercentage and used as the fallback in
		/// GetProductTaxed; it is always kept on the venue.
		/// </summary>
		public static bool UseTax
		{
			get
			{
				return SdlDefault.AppConfig.ActiveVenue.UseTax;
			}
			set
			{
				SdlDefault.AppConfig.ActiveVenue.UseTax = value;
			}
		}

		/// <summary>
		/// Deposit terms, routed by channel kind: the number of days and whether they count from
		/// the creation date.
		/// </summary>
		public static int DepositDueDays
		{
			get
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.DepositDueDays;
				else
					return SdlDefault.AppConfig.ActiveChannel.DepositDueDays;
			}
			set
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.DepositDueDays = value;
				else
					SdlDefault.AppConfig.ActiveChannel.DepositDueDays = value;
			}
		}

		public static bool DepositDueFromDateCreated
		{
			get
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.DepositDueFromDateCreated;
				else
					return SdlDefault.AppConfig.ActiveChannel.DepositDueFromDateCreated;
			}
			set
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.DepositDueFromDateCreated = value;
				else
					SdlDefault.AppConfig.ActiveChannel.DepositDueFromDateCreated = value;
			}
		}

		//tax percentage
		public static float TaxPercentage
		{
			// The single rate GetTaxPercentage returns whenever tax applies, always taken from the
			// venue.
			get { return SdlDefault.AppConfig.ActiveVenue.TaxPercentage; }
			set { SdlDefault.AppConfig.ActiveVenue.TaxPercentage = value; }
		}

		//tax name
		public static String TaxName
		{
			get { return SdlDefault.AppConfig.ActiveVenue.TaxName; }
			set { SdlDefault.AppConfig.ActiveVenue.TaxName = value; }
		}

		//currency symbol
		public static String CurrencySymbol
		{
			// The getter trims the stored symbol and the setter trims the incoming value, so " R "
			// is stored and read as "R", and a null assignment is stored as an empty string.
			get { return SdlDefault.AppConfig.ActiveVenue.CRSLITECurrencySymbol.Trim(); }
			set { SdlDefault.AppConfig.ActiveVenue.CRSLITECurrencySymbol = (value != null) ? value.Trim() : ""; }
		}

		//default country
		public static String DefaultCountry
		{
			get
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.DefaultCountry;
				else
					return SdlDefault.AppConfig.ActiveChannel.DefaultCountry;
			}
			set
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.DefaultCountry = value;
				else
					SdlDefault.AppConfig.ActiveChannel.DefaultCountry = value;
			}
		}

		/// <summary>
		/// Deposit percentage taken on confirmation, routed by channel kind like the other deposit
		/// settings.
		/// </summary>
		public static Single ConfirmationDepositPercentage
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ConfirmationDepositPercentage;
				else
					return SdlDefault.AppConfig.ActiveChannel.ConfirmationDepositPercentage;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ConfirmationDepositPercentage = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ConfirmationDepositPercentage = value;
			}
		}

		//levy 1 name
		public static String Levy1Name
		{
			// A null or empty levy name switches that levy off in GetLevy1Applied or
			// GetLevy2Applied, whatever the product types say.
			get { return SdlDefault.AppConfig.ActiveVenue.Levy1Name; }
			set { SdlDefault.AppConfig.ActiveVenue.Levy1Name = value; }
		}

		//levy 2 name
		public static String Levy2Name
		{
			get { return SdlDefault.AppConfig.ActiveVenue.Levy2Name; }
			set { SdlDefault.AppConfig.ActiveVenue.Levy2Name = value; }
		}

		//levy 1 percentage
		public static float Levy1Percentage
		{
			// Levy rates and rate types are always kept on the venue. The rate type values are
			// stored and returned without interpretation here.
			get { return SdlDefault.AppConfig.ActiveVenue.Levy1Percentage; }
			set { SdlDefault.AppConfig.ActiveVenue.Levy1Percentage = value; }
		}

		//levy 2 percentage
		public static float Levy2Percentage
		{
			get { return SdlDefault.AppConfig.ActiveVenue.Levy2Percentage; }
			set { SdlDefault.AppConfig.ActiveVenue.Levy2Percentage = value; }
		}

		//levy 1 rate type
		public static int Levy1RateType
		{
			get { return SdlDefault.AppConfig.ActiveVenue.Levy1RateType; }
			set { SdlDefault.AppConfig.ActiveVenue.Levy1RateType = value; }
		}

		//levy 2 rate type
		public static int Levy2RateType
		{
			get { return SdlDefault.AppConfig.ActiveVenue.Levy2RateType; }
			set { SdlDefault.AppConfig.ActiveVenue.Levy2RateType = value; }
		}

		/// <summary>
		/// Invoice behaviour flags, routed by channel kind like the document texts that follow.
		/// </summary>
		public static bool AllowInvoiceCancel
		{
			get
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.AllowInvoiceCancel;
				else
					return SdlDefault.AppConfig.ActiveChannel.AllowInvoiceCancel;
			}
			set
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.AllowInvoiceCancel = value;
				else
					SdlDefault.AppConfig.ActiveChannel.AllowInvoiceCancel = value;
			}
		}

		public static bool InvoiceSummaryDisplayed
		{
			get
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.InvoiceSummaryDisplayed;
				else
					return SdlDefault.AppConfig.ActiveChannel.InvoiceSummaryDisplayed;
			}
			set
			{
				if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.InvoiceSummaryDisplayed = value;
				else
					SdlDefault.AppConfig.ActiveChannel.InvoiceSummaryDisplayed = value;
			}
		}

		/// <summary>
		/// Package-extra levy switches are always stored on the venue, unlike most invoice
		/// settings.
		/// </summary>
		public static bool ApplyLevy1OnPackageExtras
		{
			get
			{
				return SdlDefault.AppConfig.ActiveVenue.ApplyLevy1OnPackageExtras;
			}
			set
			{
				SdlDefault.AppConfig.ActiveVenue.ApplyLevy1OnPackageExtras = value;
			}
		}
		public static bool ApplyLevy2OnPackageExtras
		{
			get
			{
				return SdlDefault.AppConfig.ActiveVenue.ApplyLevy2OnPackageExtras;
			}
			set
			{
				SdlDefault.AppConfig.ActiveVenue.ApplyLevy2OnPackageExtras = value;
			}
		}

		//cancellation policy
		public static String CancellationPolicy
		{
			// The lite side uses the venue's WebCancellationPolicy field, while the channel side
			// uses its own CancellationPolicy field.
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.WebCancellationPolicy;
				else
					return SdlDefault.AppConfig.ActiveChannel.CancellationPolicy;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.WebCancellationPolicy = value;
				else
					SdlDefault.AppConfig.ActiveChannel.CancellationPolicy = value;
			}
		}

		/// <summary>
		/// Headers, messages and the levy heading for invoice and pro forma documents, each routed
		/// by channel kind.
		/// </summary>
		public static String InvoiceHeader
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.InvoiceHeader;
				else
					return SdlDefault.AppConfig.ActiveChannel.InvoiceHeader;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.InvoiceHeader = value;
				else
					SdlDefault.AppConfig.ActiveChannel.InvoiceHeader = value;
			}
		}

		public static String ProFormaHeader
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ProFormaHeader;
				else
					return SdlDefault.AppConfig.ActiveChannel.ProFormaHeader;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ProFormaHeader = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ProFormaHeader = value;
			}
		}

		public static String LevyHeading
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.LevyHeading;
				else
                    return SdlDefault.AppConfig.ActiveChannel.LevyHeading;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.LevyHeading = value;
				else
                    SdlDefault.AppConfig.ActiveChannel.LevyHeading = value;
			}
		}

		public static String InvoiceMessage
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.InvoiceMessage;
				else
					return SdlDefault.AppConfig.ActiveChannel.InvoiceMessage;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.InvoiceMessage = value;
				else
					SdlDefault.AppConfig.ActiveChannel.InvoiceMessage = value;
			}
		}

		public static String ProFormaMessage
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ProFormaMessage;
				else
					return SdlDefault.AppConfig.ActiveChannel.ProFormaMessage;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ProFormaMessage = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ProFormaMessage = value;
			}
		}

		/// <summary>
		/// The banking details below follow the same routing, so a lite channel edits the venue's
		/// details and other channels edit the shared channel details.
		/// </summary>
		public static String BankName
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.BankName;
				else
					return SdlDefault.AppConfig.ActiveChannel.BankName;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.BankName = value;
				else
					SdlDefault.AppConfig.ActiveChannel.BankName = value;
			}
		}

		public static String BankBranchName
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.BankBranchName;
				else
					return SdlDefault.AppConfig.ActiveChannel.BankBranchName;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.BankBranchName = value;
				else
					SdlDefault.AppConfig.ActiveChannel.BankBranchName = value;
			}
		}

		public static String BankBranchCode
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.BankBranchCode;
				else
					return SdlDefault.AppConfig.ActiveChannel.BankBranchCode;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.BankBranchCode = value;
				else
					SdlDefault.AppConfig.ActiveChannel.BankBranchCode = value;
			}
		}

		public static String BankAccountHolder
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.BankAccountHolder;
				else
					return SdlDefault.AppConfig.ActiveChannel.BankAccountHolder;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.BankAccountHolder = value;
				else
					SdlDefault.AppConfig.ActiveChannel.BankAccountHolder = value;
			}
		}

		public static String BankAccountNumber
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.BankAccountNumber;
				else
					return SdlDefault.AppConfig.ActiveChannel.BankAccountNumber;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.BankAccountNumber = value;
				else
					SdlDefault.AppConfig.ActiveChannel.BankAccountNumber = value;
			}
		}

		public static String BankSwiftCode
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.BankSwiftCode;
				else
					return SdlDefault.AppConfig.ActiveChannel.BankSwiftCode;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.BankSwiftCode = value;
				else
					SdlDefault.AppConfig.ActiveChannel.BankSwiftCode = value;
			}
		}



		/// <summary>
		/// Per-document switches for banking details and cancellation text on invoices and pro
		/// formas, routed by channel kind.
		/// </summary>
		public static bool InvoiceBanking
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.InvoiceBanking;
				else
					return SdlDefault.AppConfig.ActiveChannel.InvoiceBanking;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.InvoiceBanking = value;
				else
					SdlDefault.AppConfig.ActiveChannel.InvoiceBanking = value;
			}
		}

		public static bool ProFormaBanking
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ProFormaBanking;
				else
					return SdlDefault.AppConfig.ActiveChannel.ProFormaBanking;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ProFormaBanking = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ProFormaBanking = value;
			}
		}

		public static bool InvoiceCancel
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.InvoiceCancel;
				else
					return SdlDefault.AppConfig.ActiveChannel.InvoiceCancel;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.InvoiceCancel = value;
				else
					SdlDefault.AppConfig.ActiveChannel.InvoiceCancel = value;
			}
		}

		public static bool ProFormaCancel
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.ProFormaCancel;
				else
					return SdlDefault.AppConfig.ActiveChannel.ProFormaCancel;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.ProFormaCancel = value;
				else
					SdlDefault.AppConfig.ActiveChannel.ProFormaCancel = value;
			}
		}

		/// <summary>
		/// Registration numbers, routed like the banking details.
		/// </summary>
		public static String CompanyRegNo
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.CompanyRegNo;
				else
					return SdlDefault.AppConfig.ActiveChannel.CompanyRegNo;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.CompanyRegNo = value;
				else
					SdlDefault.AppConfig.ActiveChannel.CompanyRegNo = value;
			}
		}

		public static String VATRegNo
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.VATRegNo;
				else
					return SdlDefault.AppConfig.ActiveChannel.VATRegNo;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.VATRegNo = value;
				else
					SdlDefault.AppConfig.ActiveChannel.VATRegNo = value;
			}
		}

		/// <summary>
		/// Administrator contact details, stored on the venue for lite channels and on the channel
		/// otherwise.
		/// </summary>
		public static String AdminEmail
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.AdminEmail;
				else
					return SdlDefault.AppConfig.ActiveChannel.AdminEmail;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.AdminEmail = value;
				else
					SdlDefault.AppConfig.ActiveChannel.AdminEmail = value;
			}
		}

		public static String AdminFax
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.AdminFax;
				else
					return SdlDefault.AppConfig.ActiveChannel.AdminFax;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.AdminFax = value;
				else
					SdlDefault.AppConfig.ActiveChannel.AdminFax = value;
			}
		}

		public static String AdminTell
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.AdminTell;
				else
					return SdlDefault.AppConfig.ActiveChannel.AdminTell;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.AdminTell = value;
				else
					SdlDefault.AppConfig.ActiveChannel.AdminTell = value;
			}
		}

		public static String AdminCell
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.AdminCell;
				else
					return SdlDefault.AppConfig.ActiveChannel.AdminCell;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.AdminCell = value;
				else
					SdlDefault.AppConfig.ActiveChannel.AdminCell = value;
			}
		}

		/// <summary>
		/// Physical and postal address parts, each routed by channel kind. The country fields hold
		/// IDs that GetCountryString can turn into names.
		/// </summary>
		public static String PhysicalAddress
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PhysicalAddress;
				else
					return SdlDefault.AppConfig.ActiveChannel.PhysicalAddress;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PhysicalAddress = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PhysicalAddress = value;
			}
		}

		public static String PhysicalCity
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PhysicalCity;
				else
					return SdlDefault.AppConfig.ActiveChannel.PhysicalCity;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PhysicalCity = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PhysicalCity = value;
			}
		}

		public static string PhysicalCode
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PhysicalCode;
				else
					return SdlDefault.AppConfig.ActiveChannel.PhysicalCode;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PhysicalCode = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PhysicalCode = value;
			}
		}

		/// <summary>
		/// Stores a country ID; GetCountryID gives the reverse mapping from a country name.
		/// </summary>
		public static int PhysicalCountryID
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PhysicalCountryID;
				else
					return SdlDefault.AppConfig.ActiveChannel.PhysicalCountryID;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PhysicalCountryID = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PhysicalCountryID = value;
			}
		}

		public static String PhysicalProv
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PhysicalProv;
				else
					return SdlDefault.AppConfig.ActiveChannel.PhysicalProv;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PhysicalProv = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PhysicalProv = value;
			}
		}

		public static String PostalAddress
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PostalAddress;
				else
					return SdlDefault.AppConfig.ActiveChannel.PostalAddress;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PostalAddress = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PostalAddress = value;
			}
		}

		public static String PostalCity
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PostalCity;
				else
					return SdlDefault.AppConfig.ActiveChannel.PostalCity;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PostalCity = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PostalCity = value;
			}
		}

		public static String PostalCode
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PostalCode;
				else
					return SdlDefault.AppConfig.ActiveChannel.PostalCode;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PostalCode = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PostalCode = value;
			}
		}

		public static int PostalCountryID
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PostalCountryID;
				else
					return SdlDefault.AppConfig.ActiveChannel.PostalCountryID;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PostalCountryID = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PostalCountryID = value;
			}
		}

		public static String PostalProv
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.PostalProv;
				else
					return SdlDefault.AppConfig.ActiveChannel.PostalProv;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.PostalProv = value;
				else
					SdlDefault.AppConfig.ActiveChannel.PostalProv = value;
			}
		}

		/// <summary>
		/// Website, routed by channel kind like the contact details above.
		/// </summary>
		public static String Website
		{
			get
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.Website;
				else
					return SdlDefault.AppConfig.ActiveChannel.Website;
			}
			set
			{
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveVenue.Website = value;
				else
					SdlDefault.AppConfig.ActiveChannel.Website = value;
			}
		}

		public static String CompanyInvoiceName
		{
			get
			{
				// For a lite channel the invoice name is simply the venue's Name, so this getter
				// never reads a separate company name there.
				if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					return SdlDefault.AppConfig.ActiveVenue.Name;
				else
					return SdlDefault.AppConfig.ActiveChannel.CompanyInvoiceName;
			}
			// Writes only on a non-lite channel; on a lite channel the assignment is silently
			// dropped and the venue name is left unchanged.
			set
			{
				if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
					SdlDefault.AppConfig.ActiveChannel.CompanyInvoiceName = value;
			}
		}

        /// <summary>
        /// From here to the end, survey and external integration settings, with their credentials,
        /// are read from and written to the active venue only, whatever the channel kind.
        /// </summary>
        public static string SurveyEmailAddress
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.SurveyEmailAddress;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.SurveyEmailAddress = value;
            }
        }

        /// <summary>
        /// Activation flags for external survey and review integrations, each held on the active
        /// venue.
        /// </summary>
        public static bool GuestRevuActive
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.GuestRevuActive;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.GuestRevuActive = value;
            }
        }

        public static bool SurveyManualControlActive
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.SurveyManualControlActive;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.SurveyManualControlActive = value;
            }
        }

        public static bool MajesticActive
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.MajesticActive;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.MajesticActive = value;
            }
        }
        public static bool RevinateActive
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.RevinateActive;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.RevinateActive = value;
            }
        }
        /// <summary>
        /// Credentials are passed through unchanged, with no trimming or null handling, unlike
        /// CurrencySymbol.
        /// </summary>
        public static string RevinateUsername
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.RevinateUsername;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.RevinateUsername = value;
            }
        }
        public static string RevinatePassword
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.RevinatePassword;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.RevinatePassword = value;
            }
        }

        /// <summary>
        /// Activation flag, numeric user and establishment IDs, and password for one survey
        /// integration, all held on the active venue.
        /// </summary>
        public static bool eGuestSurvActive
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.eGuestSurvActive;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.eGuestSurvActive = value;
            }
        }
        public static int eGuestSurvUserID
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.eGuestSurvUserID;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.eGuestSurvUserID = value;
            }
        }
        public static string eGuestSurvPassword
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.eGuestSurvPassword;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.eGuestSurvPassword = value;
            }
        }
        public static int eGuestSurvEstID
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.eGuestSurvEstID;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.eGuestSurvEstID = value;
            }
        }
         
        /// <summary>
        /// Activation flag, user name and API key for a mailing integration, stored on the active
        /// venue like the other integration settings.
        /// </summary>
        public static bool EverlyticActive
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.EverlyticActive;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.EverlyticActive = value;
            }
        }
        public static string EverlyticUserName
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.EverlyticUserName;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.EverlyticUserName = value;
            }
        }
        public static string EverlyticAPIKey
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.EverlyticAPIKey;
            }
            set
            {
                SdlDefault.AppConfig.ActiveVenue.EverlyticAPIKey = value;
            }
        }
		/**end All Active Venue Specific Vars **/
	}
}
