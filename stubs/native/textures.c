/*
 * Stand-in for OpenGL's texture calls (opengl32, glu32) that the terrain editor makes. It is built
 * into the one stand-in library with the other C files of stubs/native. Texture names get fresh
 * non-zero ids; binding, parameters and uploads do nothing. Only the functions the code calls are
 * here.
 */

static unsigned int last_texture;

void glGenTextures(int n, unsigned int *textures)
{
    int i;

    for (i = 0; i < n; i++)
    {
        textures[i] = ++last_texture;
    }
}

void glDeleteTextures(int n, const unsigned int *textures) { }
void glBindTexture(unsigned int target, unsigned int texture) { }
void glTexParameterf(unsigned int target, unsigned int pname, float param) { }
void glTexParameteri(unsigned int target, unsigned int pname, int param) { }

/* glu32 */

int gluBuild2DMipmaps(unsigned int target, int internalFormat, int width, int height,
                      unsigned int format, unsigned int type, const void *data)
{
    return 0;
}
