/*
 * Holds a message's attachments in an ArrayList, with typed Add and Insert overloads plus
 * shortcuts that build an Attachment from a file path or a whole MailMessage. The non-generic
 * IList members forward to the typed ones or straight to the list, so ordering, equality and index
 * errors follow ArrayList.
 */
using System;
using System.Collections;

namespace RalbeZo.Net.Mail {

  /// <summary>
  /// A strongly-typed collection of <see cref="Attachment"/> objects.
  /// </summary>
  public sealed class AttachmentCollection : IList {

    private ArrayList innerArrayList;

    public AttachmentCollection() {
      innerArrayList = new ArrayList();
    }

    public void Add(MailMessage message) {
      // The message is wrapped as a message/rfc822 attachment with 7bit encoding.
      this.Add(Attachment.FromMailMessage(message));
    }

    public void Add(string filename) {
      // Files added by path alone are never inline.
      Add(filename, false);
    }

    public void Add(string filename, bool inline) {
      this.Add(Attachment.FromFile(filename, inline));
    }

    public Attachment this[int index] {
      get {
        // The "as" cast returns null for a slot holding a null entry.
        return innerArrayList[index] as Attachment;
      }
    }

    #region ICollection Members

    public void CopyTo(Array array, int index) {
      innerArrayList.CopyTo(array, index);
    } //method

    public int Count {
      get {
        return innerArrayList.Count;
      }
    }

    bool ICollection.IsSynchronized {
      get {
        return true;
      }
    }

    object ICollection.SyncRoot {
      get {
        return null;
      }
    }

    #endregion

    #region IEnumerable Members

    public IEnumerator GetEnumerator() {
      return innerArrayList.GetEnumerator();
    }

    #endregion

    #region IList Members

    public int Add(Attachment attachment) {
      return innerArrayList.Add(attachment);
    }

    int IList.Add(object value) {
      // A value that is not an Attachment becomes null through "as" and is stored as a null entry.
      return this.Add(value as Attachment);
    }

    public void Clear() {
      innerArrayList.Clear();
    }

    public bool Contains(object value) {
      // Matching uses ArrayList equality, which is Object.Equals on each element.
      return innerArrayList.Contains(value);
    }

    public int IndexOf(object value) {
      return innerArrayList.IndexOf(value);
    }

    public void Insert(int index, Attachment attachment) {
      innerArrayList.Insert(index, attachment);
    }

    void IList.Insert(int index, object value) {
      this.Insert(index, value as Attachment);
    }

    public void Remove(object value) {
      innerArrayList.Remove(value);
    }

    public void RemoveAt(int index) {
      innerArrayList.RemoveAt(index);
    }

    bool IList.IsFixedSize {
      get {
        return false;
      }
    }

    bool IList.IsReadOnly {
      get {
        return false;
      }
    }

    object IList.this[int index] {
      get {
        return this[index];
      }
      set {
      }
    }
    #endregion

  } //class
} //namespace
