/*
 * Draws named icons cut from texture atlases with Unity's Graphics.DrawTexture. On Start the first
 * instance parses each XML descriptor into static tables. REGIONS maps an upper-cased icon name to
 * a CFrame holding the normalized atlas rect, pivot origin and border sizes, and MAPS maps it to
 * the atlas index, so descriptor j pairs with m_atlas[j]. The static size and draw methods read
 * only these tables, so lookups must use the upper-cased name. An unknown name falls back to
 * "ERROR"; if that is missing too, sizes come back zero and nothing is drawn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using UnityEngine;



#region class CIconDrawer
public class CIconDrawer : MonoBehaviour
{
  /// <summary>
  /// Scratch rects shared by all draw calls; each call overwrites them, and no state carries
  /// between calls.
  /// </summary>
  static Rect tempRect;
  static Rect tempAtlas;
  static Rect tempArea;
  static Rect absoluteArea;
  static CIconDrawer m_instance;
  public List<Texture2D> m_atlas;   //!< List of textures with the icons
  public List<TextAsset> m_descriptors; //!< List of xml documents containing the icons descriptions
  static List<Texture2D> ATLAS = new List<Texture2D>();	
  /// <summary>
  /// Icon name to index into ATLAS, which is the index of the descriptor that defined the icon.
  /// </summary>
  static Dictionary<string, int> MAPS = new Dictionary<string, int>();	
  static Dictionary<string, CFrame> REGIONS = new Dictionary<string, CFrame>();
  static string ERROR_CODE = "ERROR";
  private void Start()
  {
    // A second instance destroys only this component, not its GameObject, and the first instance's
    // tables stay in place.
    if(m_instance != null)
    {
      Destroy(this);
      return;
    }
    m_instance = this;
    SetStatics();
  }

  private void SetStatics ()
  {
    // The tables are static, so they are emptied before reloading; icons from descriptor j are
    // drawn from ATLAS[j].
    REGIONS.Clear();
    MAPS.Clear();
    ATLAS.Clear();
    ATLAS.AddRange(m_atlas);
    for (int j = 0; j < m_descriptors.Count; j++)
    {
      XmlTextReader reader = new XmlTextReader(new StringReader(m_descriptors[j].text));
      // Parsing fetches no external DTDs or entities.
      reader.XmlResolver = null;
      // level tracks depth below ICONS: at 1 the next element is an icon name, and deeper elements
      // are property tags.
      int level = 1;
      string nameKey = string.Empty;
      Rect currentFrame = new Rect();
      Vector2 originFrame = new Vector2();
      int leftFrame = 0;
      int rightFrame = 0;
      int bottomFrame = 0;
      int upFrame = 0;

      #region Reading_Descriptors
      // Skips nodes up to and including the ICONS element; its child elements are icons, and their
      // children are properties.
      while(reader.Read() && reader.Name.ToUpper() != "ICONS")
      {
      }
      while(reader.Read())
      {
        switch (reader.NodeType)
        {
          case XmlNodeType.Element :
            if(level == 1)
            {
              nameKey = reader.Name.ToUpper();
            }
            else
            {
              // The Read* helpers read past the property's end tag, so level is lowered here to
              // cancel the increment below and stay inside the icon.
              level--;
              switch(reader.Name.ToUpper())
              {
                #region LoadRect
                case "RELATIVEAREA" :
                  ReadRect(ref currentFrame, reader);
                  // Converts a top-origin rect to the bottom-origin texture space that
                  // DrawTexture's source rect uses. Example: y 0.1 with height 0.2 becomes y 0.7.
                  currentFrame.y = 1 - (currentFrame.y + currentFrame.height);
                  break;

                #endregion
                #region LoadVector2
                case "RELATIVEORIGIN":
                  ReadVector2(ref originFrame, reader);
                  break;

                #endregion
                #region LoadInt
                case "LEFT":
                  ReadInt(ref leftFrame, reader);
                  break;
                case "RIGHT":
                  ReadInt(ref rightFrame, reader);
                  break;
                case "UP":
                // TOP is an alias of UP, and DOWN, BOTTOM and BOTTON all set the bottom border.
                case "TOP":
                  ReadInt(ref upFrame, reader);
                  break;
                case "DOWN":
                case "BOTTOM":
                case "BOTTON":
                  ReadInt(ref bottomFrame, reader);
                  break;
                #endregion
              }
            }
            level++;
            break;

          case XmlNodeType.Text :
            break;
          case XmlNodeType.EndElement :
            level--;
            // Closing an icon element stores its values. The frame variables are not reset between
            // icons, so an omitted property keeps the previous icon's value, and a repeated name
            // keeps its first definition.
            if(level == 1 && !REGIONS.ContainsKey(nameKey))
            {
              MAPS.Add(nameKey, j);
              REGIONS.Add(nameKey, new CFrame(currentFrame, originFrame, leftFrame, rightFrame, upFrame, bottomFrame));
            }
            break;
          default:
            break;
        }
      }
      #endregion
    }
    Debug.Log(string.Format("Reloaded Icons Descriptor | atlas: {0} | regions: {1} | maps: {2}", ATLAS.Count, REGIONS.Count, MAPS.Count));
  }
  /// <summary>
  /// Reads X, Y, W/WIDTH and H/HEIGHT child text as culture-invariant numbers; fields not present
  /// keep their earlier values.
  /// </summary>
  public static void ReadRect(ref Rect rect, XmlTextReader reader)
  {
    int level = 1;
    string name = reader.Name.ToUpper();
    while(reader.Read() && level > 0)
    {
      switch (reader.NodeType)
      {
        case XmlNodeType.Element :
          name = reader.Name.ToUpper();
          level++;
          break;
        case XmlNodeType.Text :
          switch(name.ToUpper())
          {
            case "X" :
              rect.x = (float)XmlConvert.ToDouble(reader.Value);
              break;
            case "Y" :
              rect.y = (float)XmlConvert.ToDouble(reader.Value);
              break;
            case "W" :
            case "WIDTH" :
              rect.width = (float)XmlConvert.ToDouble(reader.Value);
              break;
            case "H" :
            case "HEIGHT" :
              rect.height = (float)XmlConvert.ToDouble(reader.Value);
              break;
          }
          break;
        case XmlNodeType.EndElement :
          level--;
          // Clearing name stops text after a closing tag from being assigned to the previous
          // field.
          name = "TAG_ERROR";
          break;
      }
    }
  }
  public static void ReadVector2(ref Vector2 vec, XmlTextReader reader)
  {
    int level = 1;
    string name = "TAG_ERROR";
    while(reader.Read() && level > 0)
    {
      switch (reader.NodeType)
      {
        case XmlNodeType.Element :
          name = reader.Name.ToUpper();
          level++;
          break;
        case XmlNodeType.Text :
          switch(name.ToUpper())
          {
            case "X" :
              vec.x = (float)XmlConvert.ToDouble(reader.Value);
              break;
            case "Y" :
              vec.y = (float)XmlConvert.ToDouble(reader.Value);
              break;
          }
          break;
        case XmlNodeType.EndElement :
          level--;
          name = "TAG_ERROR";
          break;
      }
    }
  }
  /// <summary>
  /// Keeps the last text node found inside the element; non-integer text throws a FormatException.
  /// </summary>
  public static void ReadInt(ref int dec, XmlTextReader reader)
  {
    int level = 1;
    while(reader.Read() && level > 0)
    {
      switch (reader.NodeType)
      {
        case XmlNodeType.Element :
          level++;
          break;
        case XmlNodeType.Text :
          dec = XmlConvert.ToInt32(reader.Value);
          break;
        case XmlNodeType.EndElement :
          level--;
          break;
      }
    }
  }
  #region public_methods

  /// <summary>
  /// Pixel size is the normalized atlas size times the texture size times the scale. Example: width
  /// 0.25 on a 512-px atlas at scale 2 gives 256.
  /// </summary>
  public static void IconSize(string iconCode, float scaleX, float scaleY, ref Vector2 outVec)
  {
    if(!REGIONS.ContainsKey(iconCode))
    {
      iconCode = ERROR_CODE;
    }
    if(REGIONS.ContainsKey(iconCode))
    {
      Texture2D texture = ATLAS[MAPS[iconCode]];
      
      CFrame frame = REGIONS[iconCode];
      
      outVec.x = frame.m_area.width * texture.width * scaleX;
      outVec.y = frame.m_area.height * texture.height * scaleY;
    }
    else
    {
      outVec.x = 0;
      outVec.y = 0;
    }
  }
  public static void IconSize(string iconCode, Vector2 scale, ref Vector2 outVec)
  {
    IconSize(iconCode, scale.x, scale.y, ref outVec);
  }
  public static void InnerDraw(string iconCode, Vector2 position, Vector2 scale, Color color)
  {
    if(!REGIONS.ContainsKey(iconCode))
    {
      iconCode = ERROR_CODE;
    }
    if(ATLAS == null || REGIONS == null || !REGIONS.ContainsKey(iconCode))
    {
      return;
    }
    Texture2D texture = ATLAS[MAPS[iconCode]];

    CFrame frame = REGIONS[iconCode];

    // origin is a normalized pivot. Example: origin.x 0.5, area width 0.25, a 512-px texture and
    // scale 1 give width 128 and x = position.x - 64. The border values make DrawTexture stretch
    // only the inner part.
    tempRect.x = position.x - frame.m_origin.x * frame.m_area.width * texture.width * scale.x;
    tempRect.y = position.y - frame.m_origin.y * frame.m_area.height * texture.height * scale.y;
    tempRect.width = frame.m_area.width * texture.width * scale.x;
    tempRect.height = frame.m_area.height * texture.height * scale.y;
    Graphics.DrawTexture(tempRect, texture, frame.m_area, frame.m_left, frame.m_right, frame.m_up, frame.m_bottom, color / 2);
  }

  public static void InnerDraw(string iconCode, ref Rect area, ref Vector2 center, Vector2 scale, Color color)
  {
    if(!REGIONS.ContainsKey(iconCode))
    {
      iconCode = ERROR_CODE;
    }
    if(ATLAS == null || REGIONS == null || !REGIONS.ContainsKey(iconCode))
    {
      return;
    }
    Texture2D texture = ATLAS[MAPS[iconCode]];

    CFrame frame = REGIONS[iconCode];

    tempRect.x = center.x - frame.m_origin.x * frame.m_area.width * texture.width * scale.x;
    tempRect.y = center.y - frame.m_origin.y * frame.m_area.height * texture.height * scale.y;
    tempRect.width = frame.m_area.width * texture.width * scale.x;
    tempRect.height = frame.m_area.height * texture.height * scale.y;

    // tempArea is taken as the overlap of the placed icon and area, and the atlas sub-rect shrinks
    // by the same fractions. Atlas y is measured from the bottom edge because screen y grows down
    // and texture y grows up. Example: if only the top half stays visible, atlas y rises by half
    // the frame height and the height halves.
    CCriticalMath.Intersection(ref tempRect, ref area, ref tempArea);
    tempAtlas.width = frame.m_area.width * (tempArea.width / tempRect.width);
    tempAtlas.height = frame.m_area.height * (tempArea.height / tempRect.height);
    tempAtlas.x = frame.m_area.x + (tempArea.x - tempRect.x) * (frame.m_area.width / tempRect.width);
    tempAtlas.y = frame.m_area.y + (tempRect.y + tempRect.height - (tempArea.y + tempArea.height)) * (frame.m_area.height / tempRect.height);
    Graphics.DrawTexture(tempArea, texture, tempAtlas, frame.m_left, frame.m_right, frame.m_up, frame.m_bottom, color / 2);
  }

  public static void InnerDraw(string iconCode, ref Rect area, ref Rect mask, Color color)
  {
    if(!REGIONS.ContainsKey(iconCode))
    {
      iconCode = ERROR_CODE;
    }
    if(ATLAS == null || REGIONS == null || !REGIONS.ContainsKey(iconCode))
    {
      return;
    }
    Texture2D texture = ATLAS[MAPS[iconCode]];

    CFrame frame = REGIONS[iconCode];

    // area is relative to mask, so it is shifted into mask's space, clipped, mapped to the atlas
    // and shifted back. This overload ignores origin and scale, and the icon fills area.
    absoluteArea = area;
    absoluteArea.x += mask.x;
    absoluteArea.y += mask.y;
    
    CCriticalMath.Intersection(ref absoluteArea, ref mask, ref tempArea);
    
    tempAtlas.x = frame.m_area.x + (tempArea.x - absoluteArea.x) * frame.m_area.width/area.width;
    // A smaller yMax after clipping means the bottom was cut, which raises the atlas y by the same
    // fraction of the frame height.
    tempAtlas.y = frame.m_area.y - (tempArea.yMax - absoluteArea.yMax) * frame.m_area.height/area.height;
    tempAtlas.width  = frame.m_area.width * tempArea.width/area.width;
    tempAtlas.height = frame.m_area.height * tempArea.height/area.height;
    tempArea.x -= mask.x;
    tempArea.y -= mask.y;
    Graphics.DrawTexture(tempArea, texture, tempAtlas, frame.m_left, frame.m_right, frame.m_up, frame.m_bottom, color / 2);
  }

  /// <summary>
  /// Applies the same scale on both axes.
  /// </summary>
  public static void InnerDraw(string iconCode, Vector2 position, float scale, Color color)
  {
    CIconDrawer.InnerDraw(iconCode, position, new Vector2(scale,scale), color);
  }
#endregion
}
#endregion
