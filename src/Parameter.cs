namespace Jalmenex.GeneralData
{
  using System;
  using System.Xml.Serialization;

  using General;

  /// <summary>
  /// Lets the XML serializer accept a ClockValue held in one of the object-typed members such as
  /// Value.
  /// </summary>
  [Serializable]
  [XmlInclude(typeof(ClockValue))]
  public class Parameter : IParameter
  {

    #region Events

    [field: NonSerialized]
    public event EventHandler ValueChanged;
    [field: NonSerialized]
    public event EventHandler NameChanged;
    [field: NonSerialized]
    public event EventHandler ParameterChanged;
    [field: NonSerialized]
    public event EventHandler VisualObjectChanged;

    #endregion Events

    #region Properties



    public string VisualGroupName
    {
      get;
      set;
    }
    public string Group
    {
      get;
      set;
    }
    /// <summary>
    /// Gets or sets the category.
    /// </summary>
    /// <value>The category.</value>
    public string Category
    {
      get;
      set;
    }
    /// <summary>
    /// Gets or sets the id export parameter.
    /// </summary>
    /// <value>The id export parameter.</value>
    public Guid IdExportParameter
    {
      get;
      set;
    }


    /// <summary>
    /// Kept out of binary serialization, and XmlIgnore keeps it out of XML, so a loaded parameter
    /// has no marker until one is assigned.
    /// </summary>
    [NonSerialized]
    private Marker visualObject;
    /// <summary>
    /// Gets or sets the visual object.
    /// </summary>
    /// <value>The visual object.</value>
    [XmlIgnore]
    public Marker VisualObject
    {
      get
      {
        return this.visualObject;
      }
      set
      {
        // Assigning the same instance raises no events.
        if (object.ReferenceEquals(this.visualObject, value))
        {
          return;
        }
        this.visualObject = value;
        this.FireVisualObjectChanged();
        this.FireParameterChanged();

      }
    }



    /// <summary>
    /// Name of parameter
    /// </summary>
    private string name;
    /// <summary>
    /// Gets or set the name
    /// </summary>
    /// <value>The name of parameter.</value>
    public string Name
    {
      get
      {
        return name;
      }
      set
      {
        // Culture-sensitive comparison; two nulls count as equal, so assigning null again raises
        // nothing.
        if (string.Equals(this.name, value, StringComparison.CurrentCulture))
        {
          return;
        }
        this.name = value;
        // ParameterChanged is raised before NameChanged here, the reverse of the order used for
        // Value.
        this.FireParameterChanged();
        this.FireNameChanged();
      }
    }

    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    /// <value>The type.</value>
    private TypeBase type;
    public TypeBase Type
    {
      get
      {
        return this.type;
      }
      set
      {
        if (this.type == value)
        {
          return;
        }
        this.type = value;
        this.FireParameterChanged();
      }
    }

    /// <summary>
    /// Gets or sets the minimum value.
    /// </summary>
    /// <value>The minimum value.</value>
    private object minValue;
    public object MinValue
    {
      get
      {
        return this.minValue;
      }
      set
      {
        // Compared by reference, as in Value, so an equal value in a new box raises
        // ParameterChanged again.
        if (this.minValue == value)
        {
          return;
        }
        this.minValue = value;
        this.FireParameterChanged();
      }
    }

    /// <summary>
    /// Gets or sets the maximum value.
    /// </summary>
    /// <value>The maximum value.</value>
    private object maxValue;
    public object MaxValue
    {
      get
      {
        return this.maxValue;
      }
      set
      {
        if (this.maxValue == value)
        {
          return;
        }
        this.maxValue = value;
        this.FireParameterChanged();
      }
    }

    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    private object defaultValue;
    public object DefaultValue
    {
      get
      {
        return this.defaultValue;
      }
      set
      {
        if (this.defaultValue == value)
        {
          return;
        }
        this.defaultValue = value;
        this.FireParameterChanged();
      }
    }

    /// <summary>
    /// Id of class
    /// </summary>
    private int id;
    /// <summary>
    /// Gets or set the id
    /// </summary>
    /// <value>The id of parameter.</value>
    public int Id
    {
      get
      {
        return id;
      }
      set
      {
        if (this.id == value)
        {
          return;
        }
        this.id = value;
        this.FireParameterChanged();
      }
    }

    /// <summary>
    /// Comment of class
    /// </summary>
    string description;
    /// <summary>
    /// Gets or set the comment
    /// </summary>
    /// <value>The comment of parameter.</value>
    public string Description
    {
      get
      {
        return this.description;
      }
      set
      {
        if (string.Equals(this.description, value, StringComparison.CurrentCulture))
        {
          return;
        }
        this.description = value;
        this.FireParameterChanged();
      }
    }

    /// <summary>
    /// Current value
    /// </summary>
    private object value;
    /// <summary>
    /// Gets or sets the current value.
    /// </summary>
    /// <value>The current value.</value>
    public object Value
    {
      get
      {
        return this.value;
      }
      set
      {
        // Objects compare by reference here, so assigning an equal number in a new box still
        // counts as a change and raises both events.
        if (this.value == value)
        {
          return;
        }
        this.value = value;
        // ValueChanged is raised first, then ParameterChanged; the new value is already stored
        // when handlers run.
        this.FireValueChanged();
        this.FireParameterChanged();
      }
    }
    #endregion Properties

    #region .Ctor

    /// <summary>
    /// Constructor
    /// </summary>
    public Parameter()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Parameter"/> class.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="id">The id.</param>
    public Parameter(string name, int id)
    {
      // Goes through the setters, but no handler can be subscribed yet, so no event is raised
      // here.
      this.Name = name;
      this.Id = id;
    }

    /// <summary>
    /// Fires the visual object changed.
    /// </summary>
    private void FireVisualObjectChanged()
    {
      var handler = VisualObjectChanged;
      if (handler != null) handler(this, EventArgs.Empty);
    }
    /// <summary>
    /// Fires the parameter changed.
    /// </summary>
    private void FireParameterChanged()
    {
      // The local copy keeps a handler removed by another thread after the null check from causing
      // a call through null.
      var handler = ParameterChanged;
      if (handler != null) handler(this, EventArgs.Empty);
    }
    /// <summary>
    /// Fires the value changed.
    /// </summary>
    private void FireValueChanged()
    {
      var handler = ValueChanged;
      if (handler != null) handler(this, EventArgs.Empty);
    }
    /// <summary>
    /// Fires the name changed.
    /// </summary>
    private void FireNameChanged()
    {
      var handler = NameChanged;
      if (handler != null) handler(this, EventArgs.Empty);
    }

    #endregion .Ctor
  }
}
