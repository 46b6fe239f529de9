// Stands in for Google.ProtocolBuffers.GeneratedBuilder<TMessage, TBuilder> of the protobuf-csharp-port
// runtime: fills a message field by field; Build hands it out and a later change works on a copy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Google.ProtocolBuffers {
  /// <summary>
  /// Generated subclasses write by field number through Set, Add, AddRange and Clear into the
  /// message's Fields map; the copy made after Build duplicates each list with its own element type
  /// but shares every non-list value.
  /// </summary>
  public abstract class GeneratedBuilder<TMessage, TBuilder>
      where TMessage : GeneratedMessage<TMessage, TBuilder>, new()
      where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new() {
    private TMessage result = new TMessage();
    private bool built;

    protected TBuilder Set(int number, object value) {
      if (value == null) {
        throw new ArgumentNullException("value");
      }
      Result.Fields[number] = value;
      return (TBuilder)this;
    }

    protected TBuilder Add<T>(int number, T value) {
      return AddRange(number, new T[] { value });
    }

    protected TBuilder AddRange<T>(int number, IEnumerable<T> values) {
      object list;
      if (!Result.Fields.TryGetValue(number, out list)) {
        Result.Fields[number] = list = new List<T>();
      }
      foreach (T value in values) {
        if (value == null) {
          throw new ArgumentNullException("value");
        }
        ((List<T>)list).Add(value);
      }
      return (TBuilder)this;
    }

    protected TBuilder Clear(int number) {
      Result.Fields.Remove(number);
      return (TBuilder)this;
    }

    public TBuilder SetExtension<TExtension>(GeneratedExtensionBase<TExtension> extension, TExtension value) {
      return Set(extension.Number, value);
    }

    public TMessage Build() {
      built = true;
      return result;
    }

    private TMessage Result {
      get {
        if (built) {
          TMessage copy = new TMessage();
          foreach (KeyValuePair<int, object> entry in result.Fields) {
            IList list = entry.Value as IList;
            copy.Fields[entry.Key] = list != null ? Activator.CreateInstance(list.GetType(), list) : entry.Value;
          }
          result = copy;
          built = false;
        }
        return result;
      }
    }
  }
}
