/*
 * Holds one person profile in private fields with getter and setter method pairs, and moves it to
 * and from the database through the PersonRepository that the constructor puts in the inherited
 * gateway field. Insert15 and Update15 settle the attached picture before the gateway writes the
 * row: a rooted path is replaced by a unique file name from ImageStore, and on insert the file is
 * copied into CommonHelpers.RoamingLogsFolder. The four TryFind methods each fetch one DataRow by
 * a different filter and copy its columns into a new ProfileRecord with the same column mapping.
 * ListRecords, GetLabel and both TryGetBindings overloads cast the gateway back to
 * PersonRepository, so they depend on the gateway the constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using App.Database.Commands;
using App.Text;
using Dialogs;
using App.Sales;
namespace App.Database.Commands
{
    class ProfileRecord : EntityBase2
    {

        private string title;

        private string code;

        private Guid identifier;
        private DateTime? startDate;
        private Guid parentId;
        /// <summary>
        /// Not set by the constructor or by any finder, so it keeps the enum's default value until
        /// SetCategory is called.
        /// </summary>
        private ErrorSeverity category;

        private string note;
        private string reference;
        /// <summary>
        /// Holds either a rooted path to a picture chosen by the user or, after Insert15 or
        /// Update15, the bare generated file name; the save methods tell the two apart with
        /// CommonHelpers.IsRootedPath.
        /// </summary>
        private string attachmentPath;
        private Guid typeId;
        private string remarks;
        private string description;
        private string address;

        private string email;
        private Guid ownerId;
        private bool isActive;

        private DateTime? endDate;
        /// <summary>
        /// Name of the picture already stored for this record, which Update15 passes to
        /// ImageStore.DeleteImage when the picture is replaced or cleared; the constructor leaves
        /// it null, and Update15 checks for null as well as the unset marker.
        /// </summary>
        private string attachmentName;

        public string Title() => this.title;
        public void SetTitle(string _val) => this.title = _val;

        public string Code() => this.code;
        public void SetCode(string _val) => this.code = _val;

        public DateTime? StartDate() => this.startDate;
        public void SetStartDate(DateTime? _val) => this.startDate = _val;

        public Guid ParentId() => this.parentId;
        public void SetParentId(Guid _val) => this.parentId = _val;

        public string Note() => this.note;
        public void SetNote(string _val) => this.note = _val;

        public string Reference() => this.reference;
        public void SetReference(string _val) => this.reference = _val;

        public string AttachmentPath() => this.attachmentPath;
        public void SetAttachmentPath(string _val) => this.attachmentPath = _val;

        public Guid TypeId() => this.typeId;
        public void SetTypeId(Guid _val) => this.typeId = _val;

        public string Remarks() => this.remarks;
        public void SetRemarks(string _val) => this.remarks = _val;

        public string Description() => this.description;
        public void SetDescription(string _val) => this.description = _val;

        /// <summary>
        /// Exposes the inherited gateway; setting it to anything other than a PersonRepository
        /// makes the casts in TryGetBindings, ListRecords and GetLabel throw InvalidCastException.
        /// </summary>
        internal EntityRepository Adapter() => this.gateway;
        internal void SetAdapter(EntityRepository _val) => this.gateway = _val;

        public Guid Identifier() => this.identifier;
        public void SetIdentifier(Guid _val) => this.identifier = _val;

        public string AttachmentName() => this.attachmentName;
        public void SetAttachmentName(string _val) => this.attachmentName = _val;

        internal ErrorSeverity Category() => this.category;
        internal void SetCategory(ErrorSeverity _val) => this.category = _val;

        public string Address() => this.address;
        public void SetAddress(string _val) => this.address = _val;

        public string Email() => this.email;
        public void SetEmail(string _val) => this.email = _val;

        public Guid OwnerId() => this.ownerId;
        public void SetOwnerId(Guid _val) => this.ownerId = _val;

        public bool IsActive() => this.isActive;
        public void SetIsActive(bool _val) => this.isActive = _val;


        public DateTime? EndDate() => this.endDate;
        public void SetEndDate(DateTime? _val) => this.endDate = _val;


        /// <summary>
        /// Starts every string field at the StringTable.GetString1() value, which the save methods,
        /// finders and GetLabel compare against as the unset marker, and every Guid at Guid.Empty;
        /// attachmentName and category are left at their defaults.
        /// </summary>
        public ProfileRecord()
        {
            this.gateway = new PersonRepository();

            this.title = StringTable.GetString1();

            this.code = StringTable.GetString1();

            this.identifier = Guid.Empty;
            this.startDate = null;
            this.parentId = Guid.Empty;

            this.note = StringTable.GetString1();
            this.reference = StringTable.GetString1();
            this.attachmentPath = StringTable.GetString1();
            this.typeId = Guid.Empty;
            this.remarks = StringTable.GetString1();
            this.description = StringTable.GetString1();
            this.address = StringTable.GetString1();

            this.email = StringTable.GetString1();
            this.ownerId = Guid.Empty;
            this.isActive = false;
            this.endDate = null;

        }

        /// <summary>
        /// Returns whatever gateway.Insert returns; any failure, including one from the file copy,
        /// is rethrown to the caller.
        /// </summary>
        public override int Insert15()
        {
            int x = -1;

            try
            {
                // Only a set, rooted path is treated as a new picture to copy; a bare file name is
                // saved as it stands.
                if (this.attachmentPath != StringTable.GetString1() && CommonHelpers.IsRootedPath(this.attachmentPath))
                {
                    // Keeps the source path because the next step overwrites attachmentPath with
                    // the generated name.
                    string child = this.attachmentPath;

                    ImageStore objTools = new ImageStore();
                    this.attachmentPath = objTools.GenerateUniqueFileName(this.attachmentPath);

                    // The file is copied before the row is written; File.Copy without overwrite
                    // throws IOException if a file with the generated name already exists in the
                    // folder, and that exception is rethrown.
                    File.Copy(child, Path.Combine(CommonHelpers.RoamingLogsFolder, this.AttachmentPath()));
                }

                x = this.gateway.Insert(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Settles attachmentPath in one of three ways before the row is updated: a rooted path
        /// gets a new unique name and the old picture is deleted, a path whose folder is
        /// RoamingLogsFolder is cut to its file name, and an unset path deletes the stored picture.
        /// </summary>
        public override int Update15()
        {
            int x = -1;

            try
            {
                if (this.attachmentPath != StringTable.GetString1())
                {
                    if(CommonHelpers.IsRootedPath(this.attachmentPath))
                    {
                        ImageStore objTools = new ImageStore();

                        this.attachmentPath = objTools.GenerateUniqueFileName(this.attachmentPath);

                        // Deletes the previously stored picture only when attachmentName holds a
                        // name, and only once the new one is stored; both null and the unset
                        // marker skip the delete.
                        if (this.AttachmentName() != StringTable.GetString1() && null != this.AttachmentName())
                        {
                            objTools.DeleteImage(this.AttachmentName());
                        }
                    }
                    else
                    {
                        // For a path that CommonHelpers.IsRootedPath does not accept but whose
                        // directory equals RoamingLogsFolder, only the file name is kept, e.g.
                        // that folder plus a.png becomes a.png, so the row stores a name and not a
                        // folder path.
                        if(Path.GetDirectoryName(this.attachmentPath) == CommonHelpers.RoamingLogsFolder)
                        {
                            this.attachmentPath = Path.GetFileName(this.attachmentPath);
                        }
                    }
                }
                else
                {
                    // An unset attachmentPath means the picture was cleared, so the stored file
                    // named by attachmentName is deleted before the row is updated.
                    if(this.AttachmentName() != StringTable.GetString1() && null != this.AttachmentName())
                    {
                        ImageStore objTools = new ImageStore();
                        objTools.DeleteImage(this.AttachmentName());
                    }
                }
                

                x = this.gateway.Update(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Deletes by the Id inherited from the base class, passed in its string form; returns
        /// whatever DeleteById returns.
        /// </summary>
        public override int Delete2()
        {
            int x = -1;

            try
            {
                x = this.gateway.DeleteById(Id().ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Asks the repository for a BindingSource of items matching one criterion, passing _kr
        /// through; returns true only when the result is not null.
        /// </summary>
        internal bool TryGetBindings(out BindingSource _bs, SearchCriteria _filter, bool _kr)
        {
            try
            {
                _bs = ((PersonRepository)this.gateway).CreateItemBindingSource(_filter, _kr);

                if (_bs != null)
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        /// <summary>
        /// Same as the single-criterion overload, but passes the whole list of criteria to
        /// CreateItemsBindingSource.
        /// </summary>
        internal bool TryGetBindings(out BindingSource _bs, List<SearchCriteria> _filter, bool _kr)
        {
            try
            {
                _bs = ((PersonRepository)this.gateway).CreateItemsBindingSource(_filter, _kr);

                if (_bs != null)
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }


        /// <summary>
        /// Finds one row with FindRowByGuidFilter and, when found, fills _obj column by column;
        /// _obj is always a new record, so on a miss the caller gets false and a record holding
        /// constructor defaults.
        /// </summary>
        public bool TryFindByKey(string _localid, Guid _customer, out ProfileRecord _obj)
        {
            bool x = false;
            _obj = new ProfileRecord();

            try
            {
                DataRow row = this.gateway.FindRowByGuidFilter(_localid, _customer, StringTable.GetString1());

                if (null != row)
                {
                    // Guid, DateTime and integer columns are converted directly, so a null or
                    // malformed value in any of them throws and is rethrown; only the owner and
                    // end-date columns accept the unset marker.
                    _obj.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    _obj.SetCode(row[StringTable.GetText923()].ToString());
                    _obj.SetTitle(row[StringTable.GetString1738()].ToString());
                    _obj.SetIdentifier(new Guid(row[StringTable.GetString2072()].ToString()));
                    // The value is cast to DateTime, formatted with the
                    // StringTable.GetString1742() format and parsed back, so any part the format
                    // leaves out is dropped; the cast throws InvalidCastException on DBNull.
                    _obj.SetStartDate(Convert.ToDateTime(((DateTime)row[StringTable.GetString343()]).ToString(StringTable.GetString1742())));
                    _obj.SetParentId(new Guid(row[StringTable.GetString2073()].ToString()));
                    _obj.SetNote(row[StringTable.GetString2074()].ToString());
                    _obj.SetReference(row[StringTable.GetString2075()].ToString());
                    _obj.SetAttachmentPath(row[StringTable.GetString2076()].ToString());
                    _obj.SetTypeId(new Guid(row[StringTable.GetString2077()].ToString()));
                    _obj.SetRemarks(row[StringTable.GetString416()].ToString());
                    _obj.SetDescription(row[StringTable.GetString420()].ToString());
                    _obj.SetAddress(row[StringTable.GetString2078()].ToString());
                    _obj.SetEmail(row[StringTable.GetString2079()].ToString());
                    // An owner column whose text equals the unset marker maps to Guid.Empty
                    // instead of being parsed.
                    _obj.SetOwnerId(row[StringTable.GetText925()].ToString() == StringTable.GetString1() ? Guid.Empty : new Guid(row[StringTable.GetText925()].ToString()));
                    // Only the value 1 gives true and any other integer gives false; text that is
                    // not an integer throws FormatException.
                    _obj.SetIsActive(int.Parse(row[StringTable.GetString2080()].ToString()) == 1 ? true : false);
                    // EndDate becomes null when the column text equals the unset marker; otherwise
                    // it takes the same format-and-parse round trip as StartDate.
                    _obj.SetEndDate(row[StringTable.GetString2081()].ToString() == StringTable.GetString1() ? null : (DateTime?)Convert.ToDateTime(((DateTime)row[StringTable.GetString2081()]).ToString(StringTable.GetString1742())));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Same mapping as TryFindByKey, but the second filter value is a string passed to
        /// FindRowByStringFilter.
        /// </summary>
        public bool TryFindByCode(string _localid, string _customer, out ProfileRecord _obj)
        {
            bool x = false;
            _obj = new ProfileRecord();

            try
            {
                DataRow row = this.gateway.FindRowByStringFilter(_localid, _customer, StringTable.GetString1());

                if (null != row)
                {


                    _obj.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    _obj.SetCode(row[StringTable.GetText923()].ToString());
                    _obj.SetTitle(row[StringTable.GetString1738()].ToString());
                    _obj.SetIdentifier(new Guid(row[StringTable.GetString2072()].ToString()));
                    _obj.SetStartDate(Convert.ToDateTime(((DateTime)row[StringTable.GetString343()]).ToString(StringTable.GetString1742())));
                    _obj.SetParentId(new Guid(row[StringTable.GetString2073()].ToString()));
                    _obj.SetNote(row[StringTable.GetString2074()].ToString());
                    _obj.SetReference(row[StringTable.GetString2075()].ToString());
                    _obj.SetAttachmentPath(row[StringTable.GetString2076()].ToString());
                    _obj.SetTypeId(new Guid(row[StringTable.GetString2077()].ToString()));
                    _obj.SetRemarks(row[StringTable.GetString416()].ToString());
                    _obj.SetDescription(row[StringTable.GetString420()].ToString());
                    _obj.SetAddress(row[StringTable.GetString2078()].ToString());
                    _obj.SetEmail(row[StringTable.GetString2079()].ToString());
                    _obj.SetOwnerId(row[StringTable.GetText925()].ToString() == StringTable.GetString1() ? Guid.Empty : new Guid(row[StringTable.GetText925()].ToString()));
                    _obj.SetIsActive(int.Parse(row[StringTable.GetString2080()].ToString()) == 1 ? true : false);
                    _obj.SetEndDate(row[StringTable.GetString2081()].ToString() == StringTable.GetString1() ? null : (DateTime?)Convert.ToDateTime(((DateTime)row[StringTable.GetString2081()]).ToString(StringTable.GetString1742())));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Builds a filter string from StringTable parts plus _orderno and takes the first matching
        /// row from QueryFirstRow; the column mapping matches TryFindByKey.
        /// </summary>
        public bool TryFindByFilter(string _orderno, out ProfileRecord _obj)
        {
            bool x = false;
            _obj = new ProfileRecord();

            try
            {
                string _filter = StringTable.GetString2082();
                _filter += StringTable.GetString2049();
                // Doubles single quotes, e.g. O'Brien becomes O''Brien, and turns null into
                // string.Empty before appending the value.
                _filter += StringTable.GetString2050() + (_orderno ?? string.Empty).Replace("'", "''");

                DataRow row = this.gateway.QueryFirstRow(_filter);

                if (null != row)
                {


                    _obj.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    _obj.SetCode(row[StringTable.GetText923()].ToString());
                    _obj.SetTitle(row[StringTable.GetString1738()].ToString());
                    _obj.SetIdentifier(new Guid(row[StringTable.GetString2072()].ToString()));
                    _obj.SetStartDate(Convert.ToDateTime(((DateTime)row[StringTable.GetString343()]).ToString(StringTable.GetString1742())));
                    _obj.SetParentId(new Guid(row[StringTable.GetString2073()].ToString()));
                    _obj.SetNote(row[StringTable.GetString2074()].ToString());
                    _obj.SetReference(row[StringTable.GetString2075()].ToString());
                    _obj.SetAttachmentPath(row[StringTable.GetString2076()].ToString());
                    _obj.SetTypeId(new Guid(row[StringTable.GetString2077()].ToString()));
                    _obj.SetRemarks(row[StringTable.GetString416()].ToString());
                    _obj.SetDescription(row[StringTable.GetString420()].ToString());
                    _obj.SetAddress(row[StringTable.GetString2078()].ToString());
                    _obj.SetEmail(row[StringTable.GetString2079()].ToString());
                    _obj.SetOwnerId(row[StringTable.GetText925()].ToString() == StringTable.GetString1() ? Guid.Empty : new Guid(row[StringTable.GetText925()].ToString()));
                    _obj.SetIsActive(int.Parse(row[StringTable.GetString2080()].ToString()) == 1 ? true : false);
                    _obj.SetEndDate(row[StringTable.GetString2081()].ToString() == StringTable.GetString1() ? null : (DateTime?)Convert.ToDateTime(((DateTime)row[StringTable.GetString2081()]).ToString(StringTable.GetString1742())));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Like TryFindByFilter, but places _locations between the GetString2052() and
        /// GetString1823() parts, with the same quote doubling and null handling.
        /// </summary>
        public bool TryFindByCriteria(string _locations, out ProfileRecord _obj)
        {
            bool x = false;
            _obj = new ProfileRecord();

            try
            {
                string _filter = StringTable.GetString2082();
                _filter += StringTable.GetString2049();
                _filter += StringTable.GetString2052() + (_locations ?? string.Empty).Replace("'", "''") + StringTable.GetString1823();

                DataRow row = this.gateway.QueryFirstRow(_filter);

                if (null != row)
                {


                    _obj.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    _obj.SetCode(row[StringTable.GetText923()].ToString());
                    _obj.SetTitle(row[StringTable.GetString1738()].ToString());
                    _obj.SetIdentifier(new Guid(row[StringTable.GetString2072()].ToString()));
                    _obj.SetStartDate(Convert.ToDateTime(((DateTime)row[StringTable.GetString343()]).ToString(StringTable.GetString1742())));
                    _obj.SetParentId(new Guid(row[StringTable.GetString2073()].ToString()));
                    _obj.SetNote(row[StringTable.GetString2074()].ToString());
                    _obj.SetReference(row[StringTable.GetString2075()].ToString());
                    _obj.SetAttachmentPath(row[StringTable.GetString2076()].ToString());
                    _obj.SetTypeId(new Guid(row[StringTable.GetString2077()].ToString()));
                    _obj.SetRemarks(row[StringTable.GetString416()].ToString());
                    _obj.SetDescription(row[StringTable.GetString420()].ToString());
                    _obj.SetAddress(row[StringTable.GetString2078()].ToString());
                    _obj.SetEmail(row[StringTable.GetString2079()].ToString());
                    _obj.SetOwnerId(row[StringTable.GetText925()].ToString() == StringTable.GetString1() ? Guid.Empty : new Guid(row[StringTable.GetText925()].ToString()));
                    _obj.SetIsActive(int.Parse(row[StringTable.GetString2080()].ToString()) == 1 ? true : false);
                    _obj.SetEndDate(row[StringTable.GetString2081()].ToString() == StringTable.GetString1() ? null : (DateTime?)Convert.ToDateTime(((DateTime)row[StringTable.GetString2081()]).ToString(StringTable.GetString1742())));

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }


        /// <summary>
        /// Returns the repository's table of people for the given flag; exceptions are rethrown.
        /// </summary>
        public DataTable ListRecords(bool _flag)
        {
            try
            {
                return ((PersonRepository)this.gateway).SelectPeople(_flag);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the repository's first value, or the StringTable.GetString447() fallback when
        /// that value equals the unset marker.
        /// </summary>
        public string GetLabel()
        {
            string _locations = ((PersonRepository)this.gateway).GetFirstValue();

            if (_locations == StringTable.GetString1())
                return StringTable.GetString447();
            else
                return _locations;

        }
    }
}
